<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_ResourceManage" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="资源管理" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/ResourceListControl.ascx" TagName="ResourceListControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:ResourceListControl ID="ResourceListControl1" runat="server" />
</asp:Content>
