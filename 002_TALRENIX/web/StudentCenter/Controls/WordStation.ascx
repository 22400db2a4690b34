<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_WordStation" %>
<asp:HyperLink ID="hlDigitalLibrary" runat="server" />
<asp:Literal ID="lblInterface" runat="server" />
