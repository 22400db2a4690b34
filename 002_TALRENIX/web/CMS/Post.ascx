<%@ Control Language="C#" AutoEventWireup="true" Inherits="CMS_Post" %>
<h3><asp:Label ID="PostTitle" runat="server" /></h3>
<div><asp:Label ID="CreateTime" runat="server" /></div>
<div><asp:Label ID="PostSummary" runat="server" /></div>
<div><asp:Label ID="PostConent" runat="server" /></div>
