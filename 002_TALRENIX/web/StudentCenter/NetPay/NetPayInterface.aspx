<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetPay_NetPayInterface" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>网上缴费</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
