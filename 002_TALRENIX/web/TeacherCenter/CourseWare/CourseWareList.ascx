<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_CourseWare_CourseWareList" %>
<asp:DataList ID="dlCourseware" runat="server">
    <ItemTemplate>
        <a href="<%# GetUrl(Convert.ToString(Eval("CoursewareID")), Convert.ToString(Eval("CoursewareName")), Convert.ToString(Eval("CoursewareLocation"))) %>" target="_blank"><%# Eval("CoursewareName") %></a>
        <a href="<%# GetUrl(Convert.ToString(Eval("CoursewareID2")), Convert.ToString(Eval("CoursewareName2")), Convert.ToString(Eval("CoursewareLocation2"))) %>" target="_blank"><%# Eval("CoursewareName2") %></a>
    </ItemTemplate>
</asp:DataList>
