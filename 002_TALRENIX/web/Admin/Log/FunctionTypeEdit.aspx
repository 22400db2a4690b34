<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_FunctionTypeEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>功能分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="lblmessage" runat="server" /></p>
        <p>名称：<asp:TextBox ID="tbfunctiontypename" runat="server" /></p>
        <p>说明：<asp:TextBox ID="tbcomment" runat="server" /></p>
        <asp:Button ID="btnsave" runat="server" OnClick="btnsave_Click" />
    </form>
</body>
</html>
