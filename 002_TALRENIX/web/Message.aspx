<%@ Page Language="C#" AutoEventWireup="true" Inherits="TALRENIX.LMS.WebBase.Message" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>提示</title>
</head>
<body>
    <form runat="server">
        <p><asp:Literal ID="MsgInfoText" runat="server" /></p>
        <asp:Button ID="ButtonReturnUrl" runat="server" Text="返回" />
    </form>
</body>
</html>
