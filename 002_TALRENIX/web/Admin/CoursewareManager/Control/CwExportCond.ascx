<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CwExportCond" %>
<asp:TextBox ID="txtCwName" runat="server" />
<asp:TextBox ID="txtLocation" runat="server" />
<asp:DropDownList ID="ddlUniversity" runat="server" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="ddlCourse" runat="server" />
<asp:DropDownList ID="ddlCwFormat" runat="server" />
<asp:DropDownList ID="ddlCwType" runat="server" />
