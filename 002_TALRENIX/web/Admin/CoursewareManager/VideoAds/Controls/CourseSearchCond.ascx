<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_CourseSearchCond" %>
院校 <asp:DropDownList ID="ddlUniversity" runat="server" />
课程名称 <asp:TextBox ID="txtCourseName" runat="server" />
