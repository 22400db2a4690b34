<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_ResourceSearch" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" %>
<%@ Register Src="~/Admin/ExResource/Controls/ResourceList.ascx" TagName="ResourceList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="ddlResourceType" runat="server" />
    <asp:DropDownList ID="ddlResourceFrom" runat="server" />
    <asp:DropDownList ID="ddlResourceState" runat="server" />
    <asp:TextBox ID="txtResourceName" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:HyperLink ID="hlk_Add" runat="server" />
    <uc1:ResourceList ID="ResourceList1" runat="server" />
    <asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
</asp:Content>
