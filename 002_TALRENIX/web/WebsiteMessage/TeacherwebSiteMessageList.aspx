<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_TeacherwebSiteMessageList" %>
<%@ Register Src="~/WebsiteMessage/WebsiteMessageList.ascx" TagName="WebsiteMessageList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:WebsiteMessageList ID="WebsiteMessageList1" runat="server" />
    </form>
</body>
</html>
