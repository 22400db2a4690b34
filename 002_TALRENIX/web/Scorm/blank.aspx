<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_blank" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="Literal1" runat="server" />
        <asp:Literal ID="LiteralCanStudy" runat="server" />
    </form>
</body>
</html>
