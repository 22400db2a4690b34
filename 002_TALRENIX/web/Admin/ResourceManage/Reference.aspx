<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_Reference" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="引用文件" %>
<%@ Register Src="~/Admin/ResourceManage/Controls/ResourceListControl.ascx" TagName="ResourceListControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:ResourceListControl ID="ResourceListControl1" runat="server" ViewType="select" />
</asp:Content>
