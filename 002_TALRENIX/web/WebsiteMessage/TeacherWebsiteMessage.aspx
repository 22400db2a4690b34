<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_TeacherWebsiteMessage" %>
<%@ Register Src="~/WebsiteMessage/WebsiteMessage.ascx" TagName="WebsiteMessage" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:WebsiteMessage ID="WebsiteMessage1" runat="server" />
        <asp:Button ID="btnReturn" runat="server" />
    </form>
</body>
</html>
