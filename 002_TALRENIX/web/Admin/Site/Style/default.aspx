<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Style_Default" %>
<%@ Register Src="~/Admin/Site/Style/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>样式</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
