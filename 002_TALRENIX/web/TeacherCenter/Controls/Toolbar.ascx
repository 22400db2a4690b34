<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_Toolbar" %>
<asp:Literal ID="lblQuery" runat="server" />
<div id="toolNav5" runat="server"><asp:HyperLink ID="hlChat" runat="server" Text="语音答疑室" Target="_blank" /></div>
