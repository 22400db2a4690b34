<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_MyTopic" %>
<asp:Literal ID="lblBBSLeft" runat="server" />
