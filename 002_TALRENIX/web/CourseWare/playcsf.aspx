<%@ Page Language="C#" AutoEventWireup="true" Inherits="CourseWare_playcsf" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件</title>
</head>
<body>
    <form id="form1" runat="server">
        <embed src="<%= HttpUtility.HtmlAttributeEncode(Url) %>" width="100%" height="600" />
    </form>
</body>
</html>
