<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentDegreeConditionAndApply" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学位条件与申请</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="BtnDegreeCondition" runat="server" Text="学位条件" OnClick="BtnDegreeCondition_Click" />
        <asp:Button ID="BtnDegreeApply" runat="server" Text="学位申请" OnClick="BtnDegreeApply_Click" />
        <asp:Panel ID="PalDegreeCondition" runat="server">
            <table>
                <tr><td>学位课程最低成绩</td><td><asp:Label ID="LblDegreeCourseMinMark" runat="server" /></td></tr>
                <tr><td>学位课程平均成绩</td><td><asp:Label ID="LblDegreeCourseAvgMark" runat="server" /></td></tr>
                <tr><td>学位英语成绩</td><td><asp:Label ID="LblDegreeEnglishMark" runat="server" /></td></tr>
                <tr><td>毕业论文成绩</td><td><asp:Label ID="LblThesisMark" runat="server" /></td></tr>
                <tr><td>论文答辩成绩</td><td><asp:Label ID="LblDissertationMark" runat="server" /></td></tr>
                <tr><td>补考学分</td><td><asp:Label ID="LblMarkupExamCredit" runat="server" /></td></tr>
                <tr><td>其他</td><td><asp:Label ID="LblOther" runat="server" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="PalDegreeApply" runat="server">
            <table>
                <tr id="TrBatch" runat="server"><td>学位批次</td><td><asp:DropDownList ID="DdlDegreeBatch" runat="server" /></td></tr>
            </table>
            <p><asp:Label ID="LblApplyMessage" runat="server" /></p>
            <asp:GridView ID="DltApply" runat="server" />
            <asp:Button ID="BtnApply" runat="server" Text="申请学位" OnClick="BtnApply_Click" />
            <asp:Button ID="BtnCancelApply" runat="server" Text="取消申请" OnClick="BtnCancelApply_Click" />
        </asp:Panel>
    </form>
</body>
</html>
