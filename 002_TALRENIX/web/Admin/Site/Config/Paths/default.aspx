<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Paths_Default" %>
<%@ Register Src="~/Admin/Site/Config/Paths/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>页面路径</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
