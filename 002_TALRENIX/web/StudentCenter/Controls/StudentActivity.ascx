<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentActivity" %>
<ul>
    <li id="openClassmate" runat="server">同学录</li>
    <asp:Literal ID="Liapnk" runat="server" />
</ul>
