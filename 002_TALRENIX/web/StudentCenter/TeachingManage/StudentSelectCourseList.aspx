<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentSelectCourseList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblInfo" runat="server" />
        <asp:Label ID="lblMaxSelectCourseNO" runat="server" />
        <asp:Label ID="lblSelectStudyCourseNO" runat="server" />
        <asp:Label ID="lblSelectCourseBTime" runat="server" />
        <asp:Label ID="lblSelectCourseETime" runat="server" />
        <asp:Label ID="lblFactTuition" runat="server" />
        <asp:Label ID="lblRemainStudyFee" runat="server" />
        <asp:Literal ID="litPreferenceMemo" runat="server" />
        <asp:GridView ID="GridViewPreference" runat="server" />
        <asp:GridView ID="GridViewUnSelectCourse" runat="server" OnRowDataBound="GridViewUnSelectCourse_RowDataBound" OnRowCommand="GridViewUnSelectCourse_RowCommand" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnSelectCourse" runat="server" />
                        <asp:LinkButton ID="btnAvoidStudy" runat="server" />
                        <asp:LinkButton ID="btnSubstitute" runat="server" />
                        <asp:LinkButton ID="btnAvoidExam" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:GridView ID="GridViewStudyCourse" runat="server" OnRowDataBound="GridViewStudyCourse_RowDataBound" OnRowCommand="GridViewStudyCourse_RowCommand" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate>
                        <asp:CheckBox ID="ChkAll" runat="server" />
                    </HeaderTemplate>
                    <ItemTemplate>
                        <asp:CheckBox ID="chkOption" runat="server" />
                        <asp:LinkButton ID="btnCancelSelectCourse" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnCancelCourse" runat="server" OnClick="btnCancelCourse_Click" />
        <asp:GridView ID="GridViewAvoidCourse" runat="server" OnRowDataBound="GridViewAvoidCourse_RowDataBound" />
        <asp:GridView ID="GridViewFinishCourse" runat="server" OnRowDataBound="GridViewFinishCourse_RowDataBound" />
        <asp:GridView ID="GridViewUnFinishCourse" runat="server" OnRowDataBound="GridViewUnFinishCourse_RowDataBound" />
    </form>
</body>
</html>
