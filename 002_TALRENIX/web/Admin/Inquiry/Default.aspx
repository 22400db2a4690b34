<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Inquiry_Default" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_QueryManager.ascx" TagName="Tb_e_QueryManager" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Tb_e_QueryManager ID="Tb_e_QueryManager1" runat="server" />
    </form>
</body>
</html>
