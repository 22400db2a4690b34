<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Message" MasterPageFile="~/MasterPages/MasterPageInfomation.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><asp:Literal ID="litMessage" runat="server" /></p>
    <asp:Button ID="btnReturn" runat="server" Text="返回" />
</asp:Content>
