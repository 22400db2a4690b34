<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_Control_ToolBar" %>
<asp:HyperLink ID="hlDigitalLibrary" runat="server" />
