<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_jwMessage" %>
<h4>通知公告</h4>
<ul><asp:Literal ID="lblMessage" runat="server" /></ul>
