<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_TeacherCourse" %>
<asp:Repeater ID="TeacherCourse" runat="server">
    <HeaderTemplate><table></HeaderTemplate>
    <ItemTemplate>
        <tr>
            <td><a href="<%# ResolveUrl("~/TeacherCenter/ClassRoom.aspx") %>?CourseID=<%# Eval("CourseID0") %>"><%# getTitle(Convert.ToString(Eval("CourseName0"))) %></a> <%# Eval("StudentNum0") %></td>
            <td><a href="<%# ResolveUrl("~/TeacherCenter/ClassRoom.aspx") %>?CourseID=<%# Eval("CourseID1") %>"><%# getTitle(Convert.ToString(Eval("CourseName1"))) %></a> <%# Eval("StudentNum1") %></td>
            <td><a href="<%# ResolveUrl("~/TeacherCenter/ClassRoom.aspx") %>?CourseID=<%# Eval("CourseID2") %>"><%# getTitle(Convert.ToString(Eval("CourseName2"))) %></a> <%# Eval("StudentNum2") %></td>
        </tr>
    </ItemTemplate>
    <FooterTemplate></table></FooterTemplate>
</asp:Repeater>
