<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_ArticleList" %>
<asp:GridView ID="gw_Article" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" />
