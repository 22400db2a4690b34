<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_TeacherInfo" %>
<p><asp:Label ID="lblRealName" runat="server" />，您好！ 未读消息：<asp:Label ID="lblMessage" runat="server" />
<asp:LinkButton ID="LinkButtonLogout" runat="server" Text="退出" OnClick="LinkButtonLogout_Click" /></p>
