<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_ExerciseNotVisitedList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未做的作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gv_StudentHomework" runat="server" AutoGenerateColumns="false" EmptyDataText="没有未做的作业">
            <Columns>
                <asp:TemplateField HeaderText="课程">
                    <ItemTemplate><%# GetCourseNameById(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate>
                </asp:TemplateField>
                <asp:HyperLinkField DataTextField="ExerciseName" HeaderText="作业名称" DataNavigateUrlFields="CourseID" DataNavigateUrlFormatString="StudentCourseExerciseTest.aspx?CourseID={0}" />
                <asp:BoundField DataField="StartDate" HeaderText="开始时间" />
                <asp:BoundField DataField="EndDate" HeaderText="截止时间" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
