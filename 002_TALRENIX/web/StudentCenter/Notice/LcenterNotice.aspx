<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Notice_LcenterNotice" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblIssuedate" runat="server" />
        <asp:Label ID="lblContent" runat="server" />
        <asp:Label ID="lblAttach" runat="server" />
    </form>
</body>
</html>
