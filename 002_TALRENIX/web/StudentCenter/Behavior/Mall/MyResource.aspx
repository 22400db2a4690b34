<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_MyResource" %>
<%@ Register Src="~/StudentCenter/Behavior/Mall/Controls/MyResourceList.ascx" TagName="MyResourceList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:MyResourceList ID="MyResourceList1" runat="server" />
        <asp:DropDownList ID="ddlResType" runat="server" />
        <asp:Label ID="lblPointsTips" runat="server" />
        <asp:TextBox ID="txtResourceName" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Button ID="btnExResource" runat="server" OnClick="btnExResource_Click" />
    </form>
</body>
</html>
