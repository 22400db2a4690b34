<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_MatrixScope_Help" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>帮助</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
