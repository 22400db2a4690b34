<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_CatalogType_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="栏目类型" %>
<%@ Register Src="~/Admin/CMS/CatalogType/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:UserControl ID="UserControl1" runat="server" />
</asp:Content>
