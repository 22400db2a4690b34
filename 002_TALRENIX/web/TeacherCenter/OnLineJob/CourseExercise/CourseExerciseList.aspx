<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_CourseExercise_CourseExerciseList" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseExerciseList.ascx" TagName="CourseExerciseList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseExerciseList ID="CourseExerciseList1" runat="server" />
    </form>
</body>
</html>
