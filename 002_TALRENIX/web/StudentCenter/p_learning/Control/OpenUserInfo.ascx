<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_OpenUserInfo" %>
姓名：<asp:Label ID="lblRealName" runat="server" /><br />
学习卡号：<asp:Label ID="lblOpenStuNo" runat="server" /><br />
<asp:LinkButton ID="LinkButtonLogout" runat="server" Text="退出" OnClick="LinkButtonLogout_Click" />
