<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_ToolBar" %>
<asp:HyperLink ID="hlDigitalLibrary" runat="server" Text="数字图书馆" Target="_blank" />
