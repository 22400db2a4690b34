<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_FlyWordEditer" %>
<asp:TextBox ID="txtFlyWord" runat="server" />
