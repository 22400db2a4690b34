<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Student_ExerciseNotVisitedList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gv_StudentHomework" runat="server" OnRowDataBound="gv_StudentHomework_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:HyperLink ID="hl_DoHomework" runat="server" />
                        <asp:Label ID="lblCourseName" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblCourseName" runat="server" />
        <asp:Label ID="lb_StartDate" runat="server" />
        <asp:Label ID="lb_EndDate" runat="server" />
        <asp:Label ID="lblMaxTimesOfTrying" runat="server" />
        <asp:Label ID="lblPaperLimitingTime" runat="server" />
        <asp:HyperLink ID="hl_DoHomework" runat="server" />
        <asp:LinkButton ID="LinkButton1" runat="server" />
        <asp:ObjectDataSource ID="ds_StudentHomework" runat="server" OnSelecting="ds_StudentHomework_Selecting" />
    </form>
</body>
</html>
