<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Controltype_policy_View" %>
<%@ Register Src="~/Admin/Site/Policy/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>控件类型策略</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
        <p>
            <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
            <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btn_ClickHandle" />
        </p>
    </form>
</body>
</html>
