<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_ExchangeHistory" %>
<%@ Register Src="~/StudentCenter/Behavior/Mall/Controls/MyExHistoryList.ascx" TagName="MyExHistoryList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>兑换记录</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="lblPointsTips" runat="server" /></p>
        <uc1:MyExHistoryList ID="MyExHistoryList1" runat="server" />
    </form>
</body>
</html>
