<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_PointsDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分明细</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gv_PointsDetail" runat="server" />
    </form>
</body>
</html>
