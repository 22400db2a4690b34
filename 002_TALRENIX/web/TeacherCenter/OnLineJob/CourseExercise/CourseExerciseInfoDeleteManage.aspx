<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_CourseExercise_CourseExerciseInfoDeleteManage" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseExerciseInfo.ascx" TagName="CourseExerciseInfo" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseExerciseInfo ID="CourseExerciseInfo1" runat="server" />
    </form>
</body>
</html>
