<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Post_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
