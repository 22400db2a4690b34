<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_MyPoints" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>我的积分</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>总积分：<asp:Label ID="MyTotalPoints" runat="server" />
           已兑换积分：<asp:Label ID="ExchangedPoints" runat="server" />
           积分余额：<asp:Label ID="PointsBalance" runat="server" />
           <asp:Button ID="btnExResource" runat="server" Text="兑换资源" OnClick="btnExResource_Click" /></p>
        <asp:GridView ID="reMyPoints" runat="server" />
    </form>
</body>
</html>
