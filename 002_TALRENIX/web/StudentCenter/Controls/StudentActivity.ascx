<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentActivity" %>
<div id="openClassmate" runat="server"></div>
<asp:Literal ID="Liapnk" runat="server" />
