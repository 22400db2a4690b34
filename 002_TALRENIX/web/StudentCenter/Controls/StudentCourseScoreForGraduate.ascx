<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentCourseScoreForGraduate" %>
<asp:GridView ID="gvCourseList" runat="server" />
