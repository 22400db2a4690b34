<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Log_StaDataExport_Controls_DatetimeScope" %>
<asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" />
