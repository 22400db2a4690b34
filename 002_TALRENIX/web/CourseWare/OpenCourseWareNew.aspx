<%@ Page Language="C#" AutoEventWireup="true" Inherits="CourseWare_OpenCoursewareNew" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件</title>
</head>
<body>
    <form id="form1" runat="server">
        <iframe src="<%= HttpUtility.HtmlAttributeEncode(strServerUrl) %>" width="100%" height="600" frameborder="0"></iframe>
        <iframe src="<%= HttpUtility.HtmlAttributeEncode(strLogUrl) %>" style="display:none"></iframe>
    </form>
</body>
</html>
