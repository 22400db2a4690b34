<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Inquiry_Resources_Rx_Inquirys" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Resource/Rx_Inquirys.ascx" TagName="Rx_Inquirys" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资源问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Rx_Inquirys ID="R1_Inquirys1" runat="server" />
    </form>
</body>
</html>
