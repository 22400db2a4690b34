<%@ Page Language="C#" AutoEventWireup="true" Inherits="TALRENIX.LMS.WebBase.ErrorForm" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>错误</title>
</head>
<body>
    <h3>系统错误</h3>
    <p><asp:Literal ID="MsgInfoText" runat="server" /></p>
    <p><asp:Literal ID="LiteralStackTrace" runat="server" /></p>
</body>
</html>
