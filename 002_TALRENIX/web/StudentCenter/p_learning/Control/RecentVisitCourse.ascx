<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_RecentVisitCourse" %>
<asp:Literal ID="LiStudentOpenCourse" runat="server" />
