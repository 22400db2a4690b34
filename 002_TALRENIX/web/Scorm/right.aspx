<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_right" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="../StudentCenter/CourseWare/OpenCourseWareList.aspx?CourseID=<%= CourseID %>" target="_top">返回课件列表</a>
    </form>
</body>
</html>
