<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_enauth" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程学习</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
