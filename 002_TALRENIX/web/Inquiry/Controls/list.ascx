<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_list" %>
<asp:GridView ID="gvList" runat="server" OnRowDataBound="gvList_RowDataBound" />
