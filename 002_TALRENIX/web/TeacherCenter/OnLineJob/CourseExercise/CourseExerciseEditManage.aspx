<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_CourseExercise_CourseExerciseEditManage" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseExerciseEdit.ascx" TagName="CourseExerciseEdit" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseExerciseEdit ID="CourseExerciseEdit1" runat="server" />
    </form>
</body>
</html>
