<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_adsLargeLocation" %>
<asp:HyperLink ID="hlExam" runat="server" />
