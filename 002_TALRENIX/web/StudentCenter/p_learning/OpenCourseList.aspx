<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_OpenCourseList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>专题课程</title>
</head>
<body>
    <form id="form1" runat="server">
        专题：<asp:Label ID="lblCourseClassName" runat="server" />
        <asp:GridView ID="gwCourseWare" runat="server" AutoGenerateColumns="false" EmptyDataText="没有课程">
            <Columns>
                <asp:TemplateField HeaderText="课程名称">
                    <ItemTemplate><a href='OpenCourseWareListPLearning.aspx?CourseID=<%# Eval("UPBUILDCOURSEID") %>&amp;CourseClassName=<%# Server.UrlEncode(strCourseClassName) %>'><%# Eval("CourseName") %></a></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="UniversityName" HeaderText="课程来源" />
                <asp:TemplateField HeaderText="课程简介">
                    <ItemTemplate><%# getTitle(Eval("REMARK").ToString()) %></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
