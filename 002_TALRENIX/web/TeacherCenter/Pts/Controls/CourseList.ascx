<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Pts_Controls_CourseList" %>
<asp:CheckBoxList ID="cblCourse" runat="server" />
<asp:CheckBox ID="cbAll" runat="server" />
