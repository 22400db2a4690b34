<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_Control_RecentVisitCourse" %>
<h4>最近访问的课程</h4>
<ul><asp:Literal ID="LiStudentOpenCourse" runat="server" /></ul>
