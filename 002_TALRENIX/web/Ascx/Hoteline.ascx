<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_Hoteline" %>
<div><asp:Literal ID="LiteralTel" runat="server" /></div>
