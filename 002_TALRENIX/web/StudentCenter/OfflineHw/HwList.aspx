<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwList" %>
<%@ Register Src="~/StudentCenter/OfflineHw/HwListUC.ascx" TagName="HwListUC" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>离线作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:HwListUC ID="HwListUC1" runat="server" />
    </form>
</body>
</html>
