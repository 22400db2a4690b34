<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_ResourceSearch" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="交换资源" %>
<%@ Register Src="~/Admin/ExResource/Controls/ResourceList.ascx" TagName="ResourceList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        资源名称 <asp:TextBox ID="txtResourceName" runat="server" />
        类型 <asp:DropDownList ID="ddlResourceType" runat="server" />
        来源 <asp:DropDownList ID="ddlResourceFrom" runat="server" />
        状态 <asp:DropDownList ID="ddlResourceState" runat="server">
            <asp:ListItem Value="-1" Text="全部" />
            <asp:ListItem Value="1" Text="启用" />
            <asp:ListItem Value="0" Text="停用" />
        </asp:DropDownList>
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <asp:HyperLink ID="hlk_Add" runat="server" Text="新增资源" NavigateUrl="~/Admin/ExResource/ResourceEditor.aspx" />
    </div>
    <uc1:ResourceList ID="ResourceList1" runat="server" />
</asp:Content>
