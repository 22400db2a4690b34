<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_adsLargeLocation" %>
<asp:HyperLink ID="hlExam" runat="server" Text="统考辅导" Target="_blank" />
