<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CwSearchCond" %>
<asp:TextBox ID="txtCwName" runat="server" />
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:DropDownList ID="ddlCwType" runat="server" />
<asp:DropDownList ID="ddlCwFormat" runat="server" />
