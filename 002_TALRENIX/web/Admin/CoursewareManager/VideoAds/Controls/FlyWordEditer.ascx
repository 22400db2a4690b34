<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_FlyWordEditer" %>
飞字内容 <asp:TextBox ID="txtFlyWord" runat="server" TextMode="MultiLine" />
