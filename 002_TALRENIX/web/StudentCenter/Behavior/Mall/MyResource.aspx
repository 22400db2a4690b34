<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_MyResource" %>
<%@ Register Src="~/StudentCenter/Behavior/Mall/Controls/MyResourceList.ascx" TagName="MyResourceList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>我的资源</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><asp:Label ID="lblPointsTips" runat="server" /> <asp:Button ID="btnExResource" runat="server" Text="兑换资源" OnClick="btnExResource_Click" /></p>
        <p>资源类别：<asp:DropDownList ID="ddlResType" runat="server" />
           资源名称：<asp:TextBox ID="txtResourceName" runat="server" />
           <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <uc1:MyResourceList ID="MyResourceList1" runat="server" />
    </form>
</body>
</html>
