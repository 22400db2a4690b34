<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_CourseExerciseList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="GridViewList" runat="server" OnRowDataBound="GridViewList_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="lbtn_Edit" runat="server" />
                <asp:HyperLink ID="lbtn_Delete" runat="server" />
                <asp:HyperLink ID="lbtn_HomeWork" runat="server" />
                <asp:LinkButton ID="btn_State" runat="server" OnCommand="btn_State_OnCommand" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Label ID="LabNo" runat="server" />
<asp:Label ID="LabExerciseName" runat="server" />
<asp:HyperLink ID="lbtn_ExerciseTestpaperList" runat="server" />
<asp:LinkButton ID="btn_State" runat="server" />
<asp:HyperLink ID="lbtn_View" runat="server" />
<asp:HyperLink ID="lbtn_HomeWork" runat="server" />
<asp:HyperLink ID="lbtn_Edit" runat="server" />
<asp:HyperLink ID="lbtn_Delete" runat="server" />
<div id="option" runat="server"></div>
<asp:HyperLink ID="btn_Add" runat="server" />
