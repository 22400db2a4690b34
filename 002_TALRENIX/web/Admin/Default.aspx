<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="首页" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    欢迎使用后台管理。
</asp:Content>
