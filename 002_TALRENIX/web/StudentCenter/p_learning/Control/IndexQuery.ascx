<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_IndexQuery" %>
<asp:HyperLink ID="HyperLink2" runat="server" Text="问卷调查" Target="_blank" />
