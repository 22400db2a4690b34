<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_ResourceEditor" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="交换资源" %>
<%@ Register Src="~/Admin/ExResource/Controls/ResourceInfo.ascx" TagName="ResourceInfo" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:ResourceInfo ID="ResourceInfo1" runat="server" />
</asp:Content>
