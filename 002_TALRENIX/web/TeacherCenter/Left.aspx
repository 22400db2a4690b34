<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Left" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师中心</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
