<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ErrorForm" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="错误" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>系统错误</h3>
    <p><asp:Label ID="MsgInfoText" runat="server" /></p>
    <p><asp:Literal ID="LiteralStackTrace" runat="server" /></p>
</asp:Content>
