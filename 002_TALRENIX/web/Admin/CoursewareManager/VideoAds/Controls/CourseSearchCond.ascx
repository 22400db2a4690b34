<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_CourseSearchCond" %>
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:TextBox ID="txtCourseName" runat="server" />
