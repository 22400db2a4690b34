<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_CwSearchCond" %>
课件名称 <asp:TextBox ID="txtCwName" runat="server" />
院校 <asp:DropDownList ID="ddlUniversity" runat="server" />
课别 <asp:DropDownList ID="ddlCwType" runat="server" />
格式 <asp:DropDownList ID="ddlCwFormat" runat="server" />
