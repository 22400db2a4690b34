<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_StudentCourseExerciseTest" %>
<%@ Register Src="~/StudentCenter/OnLineJob/Control/StudentCourseExercise.ascx" TagName="StudentCourseExercise" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:StudentCourseExercise ID="StudentCourseExercise1" runat="server" />
    </form>
</body>
</html>
