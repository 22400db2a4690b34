<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Template_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="模板" %>
<%@ Register Src="~/Admin/Site/Template/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
</asp:Content>
