<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_OpenCourseWareSearch" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件搜索</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
