<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_AddLeft" %>
<%@ Register Src="~/StudentCenter/Controls/adsSmallLocation.ascx" TagName="adsSmallLocation" TagPrefix="uc1" %>
<%@ Register Src="~/Address/Ascx/CategoryList.ascx" TagName="CategoryList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>通讯录</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CategoryList ID="CategoryList1" runat="server" />
        <uc1:adsSmallLocation ID="AdsSmallLocation1" runat="server" />
    </form>
</body>
</html>
