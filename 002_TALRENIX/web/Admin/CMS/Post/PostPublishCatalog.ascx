<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Post_PostPublishCatalog" %>
<asp:CheckBoxList ID="CheckBoxList1" runat="server" />
