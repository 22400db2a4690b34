<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_jwMessage" %>
<asp:Literal ID="lblMessage" runat="server" />
