<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_blank" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="Literal1" runat="server" />
        <span id="canStudy" style="display:none"><asp:Literal ID="LiteralCanStudy" runat="server" /></span>
    </form>
</body>
</html>
