<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_Control_CourseClass" %>
<table>
    <thead><tr><th colspan="2"><asp:Literal ID="LiteralClass" runat="server" /></th></tr></thead>
    <tbody>
        <tr><td>课程名称</td><td>课程来源</td></tr>
        <asp:Repeater ID="RepeaterCourse" runat="server">
            <ItemTemplate>
                <tr><td><a href='OpenCourseWareListPLearning.aspx?CourseID=<%# Eval("UPBUILDCOURSEID") %>' target="mainFrame"><%# Eval("CourseName") %></a></td><td><%# Eval("UniversityName") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </tbody>
    <asp:Literal ID="LiteralMore" runat="server" />
</table>
