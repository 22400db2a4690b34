<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwDownload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="lbJobFileName" runat="server" OnClick="lbJobFileName_Click" />
        <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected" />
    </form>
</body>
</html>
