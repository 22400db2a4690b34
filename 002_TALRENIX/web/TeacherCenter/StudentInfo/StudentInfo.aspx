<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentInfo_StudentInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblStudentInfo" runat="server" />
    </form>
</body>
</html>
