<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentInfo" %>
<asp:Literal ID="lblRealName" runat="server" />
<asp:Literal ID="lblOpenStuNo" runat="server" />
<asp:Literal ID="lblMessage" runat="server" />
<asp:LinkButton ID="LinkButtonLogout" runat="server" OnClick="LinkButtonLogout_Click" />
<asp:Literal ID="MyPoints" runat="server" />
