<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThesisComment" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lbltachename" runat="server" />
        <asp:Label ID="lblTable" runat="server" />
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblTrueName" runat="server" />
        <asp:Label ID="showCustomThesisTheme" runat="server" />
        <asp:Label ID="lblCustomThesisTheme" runat="server" />
    </form>
</body>
</html>
