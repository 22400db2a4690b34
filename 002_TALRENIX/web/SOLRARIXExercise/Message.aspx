<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Message" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="litMessage" runat="server" />
    <asp:Button ID="btnReturn" runat="server" />
</asp:Content>
