<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_Control_StudentCourseExercise" %>
<asp:HyperLink ID="hl_RenviToWork" runat="server" />
<asp:GridView ID="gv_StudentHomework" runat="server" />
