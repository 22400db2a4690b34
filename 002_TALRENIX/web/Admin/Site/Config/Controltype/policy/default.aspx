<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Controltype_policy_Default" %>
<%@ Register Src="~/Admin/Site/Config/Paths/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>控件类型策略</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
