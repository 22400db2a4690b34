<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="lbUploadFileName" runat="server" OnClick="lbUploadFileName_Click" />
        <asp:LinkButton ID="lbMarkFileName" runat="server" OnClick="lbMarkFileName_Click" />
        <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" OnSelected="ObjectDataSourceTb_r_StudentJobRecord_Selected" />
    </form>
</body>
</html>
