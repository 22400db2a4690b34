<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_Notices" %>
<asp:Repeater ID="Notice" runat="server">
    <HeaderTemplate><ul></HeaderTemplate>
    <ItemTemplate><li><%# getIsRead(Convert.ToString(Eval("IsLook"))) %> <%# getTitle(Convert.ToString(Eval("TITLE"))) %> <%# Eval("ISSUEDATE") %></li></ItemTemplate>
    <FooterTemplate></ul></FooterTemplate>
</asp:Repeater>
