<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_CourseClass" %>
<asp:Literal ID="LiteralClass" runat="server" />
<asp:Literal ID="LiteralMore" runat="server" />
<asp:Repeater ID="RepeaterCourse" runat="server" />
