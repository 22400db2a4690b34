<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
