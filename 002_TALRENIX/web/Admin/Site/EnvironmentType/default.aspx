<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_EnvironmentType_Default" %>
<%@ Register Src="~/Admin/Site/EnvironmentType/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>环境类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
