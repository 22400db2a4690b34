<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Environment_Default" %>
<%@ Register Src="~/Admin/Site/Environment/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>环境</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
