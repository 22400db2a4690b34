<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Exercise_ExerciseCourseChoose" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/CourseListAll.ascx" TagName="CourseListAll" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/ExerciseCourseList.ascx" TagName="ExerciseCourseList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseListAll ID="CourseListAll1" runat="server" />
        <uc1:ExerciseCourseList ID="ExerciseCourseList1" runat="server" />
        <asp:Literal ID="LiteralExerciseName" runat="server" />
        <asp:Button ID="btn_Add" runat="server" Text="添加" OnClick="btn_Add_Click" />
        <asp:Button ID="btn_Del" runat="server" Text="移除" OnClick="btn_Del_Click" />
        <asp:Button ID="btn_Back" runat="server" Text="返回" OnClick="btn_Back_Click" />
    </form>
</body>
</html>
