<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_MyPoints" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="reMyPoints" runat="server" />
        <asp:Label ID="MyTotalPoints" runat="server" />
        <asp:Label ID="ExchangedPoints" runat="server" />
        <asp:Label ID="PointsBalance" runat="server" />
        <asp:Button ID="btnExResource" runat="server" OnClick="btnExResource_Click" />
    </form>
</body>
</html>
