<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_Control_OpenUserInfo" %>
<asp:Label ID="lblRealName" runat="server" />
<asp:Label ID="lblOpenStuNo" runat="server" />
<asp:LinkButton ID="LinkButtonLogout" runat="server" OnClick="LinkButtonLogout_Click" />
