<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_left" %>
<%@ Register Src="~/StudentCenter/Controls/StudentSchoolList.ascx" TagName="StudentSchoolList" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/adsSmallLocation.ascx" TagName="adsSmallLocation" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/Toolbar.ascx" TagName="Toolbar" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:StudentSchoolList ID="StudentSchoolList1" runat="server" />
        <uc1:Toolbar ID="Toolbar1" runat="server" />
        <uc1:adsSmallLocation ID="AdsSmallLocation1" runat="server" />
    </form>
</body>
</html>
