<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Student_StudentCourseExercist" %>
<asp:GridView ID="gv_StudentHomework" runat="server" OnRowDataBound="gv_StudentHomework_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="hl_ViewHomeworkHistory" runat="server" />
                <asp:HyperLink ID="hl_DoHomework" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblRowNum" runat="server" />
<asp:Label ID="lb_StartDate" runat="server" />
<asp:Label ID="lb_EndDate" runat="server" />
<asp:Label ID="lblPaperBuildingMode" runat="server" />
<asp:Label ID="lblSubmitCount" runat="server" />
<asp:Label ID="lblMaxTimesOfTrying" runat="server" />
<asp:Label ID="lblPaperLimitingTime" runat="server" />
<asp:HyperLink ID="hl_DoHomework" runat="server" />
<asp:HyperLink ID="hl_ViewHomeworkHistory" runat="server" />
<asp:HyperLink ID="hl_RenviToWork" runat="server" />
<asp:ObjectDataSource ID="ds_StudentHomework" runat="server" OnSelecting="ds_StudentHomework_Selecting" />
