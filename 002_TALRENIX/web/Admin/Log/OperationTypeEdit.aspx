<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_OperationTypeEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>操作类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>代码：<asp:TextBox ID="tboperationtype" runat="server" /></p>
        <p>名称：<asp:TextBox ID="tboperationtypename" runat="server" /></p>
        <p>说明：<asp:TextBox ID="tbcomment" runat="server" /></p>
        <asp:Button ID="btnsave" runat="server" OnClick="btnsave_Click" />
    </form>
</body>
</html>
