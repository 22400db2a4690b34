<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_CourseStatAnalyse" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>作业成绩分析</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>课程：<asp:Label ID="CourseName" runat="server" /></p>
        <p>作业：<asp:Label ID="ExerciseName" runat="server" /></p>
        <p>提交人数：<asp:Label ID="SubmitStuNum" runat="server" /> 学生人数：<asp:Label ID="StuNum" runat="server" /> 已批阅：<asp:Label ID="MarkedNum" runat="server" /></p>
    </form>
</body>
</html>
