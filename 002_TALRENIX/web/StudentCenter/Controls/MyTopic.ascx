<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_MyTopic" %>
<h4>我的话题</h4>
<asp:Literal ID="lblBBSLeft" runat="server" />
