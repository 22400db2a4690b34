<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_OtherItem" %>
<asp:HyperLink ID="hlExam" runat="server" />
