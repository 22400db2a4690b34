<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_Controls_DatetimeScope" %>
<asp:Literal ID="LiteralTitle" runat="server" /><asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" />
