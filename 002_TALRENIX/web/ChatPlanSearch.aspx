<%@ Page Language="C#" AutoEventWireup="true" Inherits="ChatPlanSearch" %>
<%@ Register Src="~/Admin/ExResource/Controls/ResourceList.ascx" TagName="ResourceList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtTitle" runat="server" />
        <asp:DropDownList ID="ddlChatType" runat="server" />
        <asp:DropDownList ID="ddlStatus" runat="server" />
        <asp:DropDownList ID="ddlUniversity" runat="server" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlCourse" runat="server" />
        <asp:Label ID="BeginDate" runat="server" />
        <asp:Label ID="EndDate" runat="server" />
        <uc1:ResourceList ID="CourseChatSearch1" runat="server" />
        <asp:ObjectDataSource ID="ObjectDataSource_ChatType" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:GridView ID="GridViewTb_e_ChatPlan" runat="server" OnSorting="GridViewTb_e_ChatPlan_Sorting" AllowSorting="true" />
    </form>
</body>
</html>
