<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CwExportCond" %>
课件名称 <asp:TextBox ID="txtCwName" runat="server" />
位置 <asp:TextBox ID="txtLocation" runat="server" />
院校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
课程 <asp:DropDownList ID="ddlCourse" runat="server" />
格式 <asp:DropDownList ID="ddlCwFormat" runat="server" />
课别 <asp:DropDownList ID="ddlCwType" runat="server" />
