<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentExam_StudentExamInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblBatchID" runat="server" />
        <asp:Label ID="lblTeacherID" runat="server" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:GridView ID="gwExamPlan" runat="server" />
        <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
    </form>
</body>
</html>
