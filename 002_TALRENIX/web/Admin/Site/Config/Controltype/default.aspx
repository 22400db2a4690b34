<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Controltype_Default" %>
<%@ Register Src="~/Admin/Site/Config/Controltype/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>控件类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
    </form>
</body>
</html>
