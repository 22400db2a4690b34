<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_Control_RecentVisitCourse" %>
最近学习的课程：<ul><asp:Literal ID="LiStudentOpenCourse" runat="server" /></ul>
