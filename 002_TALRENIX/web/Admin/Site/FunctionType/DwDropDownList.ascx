<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Site_FunctionType_DwDropDownList" %>
<asp:DropDownList ID="ddlUnit" runat="server" />
