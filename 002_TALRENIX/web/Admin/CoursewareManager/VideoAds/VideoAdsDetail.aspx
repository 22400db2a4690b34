<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_VideoAdsDetail" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/AdsEditer.ascx" TagName="AdsEditer" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>视频课件广告</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lbltitle" runat="server" /></h3>
        <uc1:AdsEditer ID="AdsEditer1" runat="server" />
    </form>
</body>
</html>
