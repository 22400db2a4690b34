<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_Control_RecentVisitCourse" %>
<asp:Literal ID="LiStudentOpenCourse" runat="server" />
