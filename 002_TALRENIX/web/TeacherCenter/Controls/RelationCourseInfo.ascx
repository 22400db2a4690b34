<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_RelationCourseInfo" %>
<asp:Literal ID="Literal1" runat="server" />
<asp:LinkButton ID="lbViewSlaveCourse" runat="server" Text="查看从课程" Visible="false" OnClick="lbViewSlaveCourse_Click" />
