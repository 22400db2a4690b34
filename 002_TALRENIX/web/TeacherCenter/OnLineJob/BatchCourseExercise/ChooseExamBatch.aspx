<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_BatchCourseExercise_ChooseExamBatch" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/BatchCourseExercise/ExamBatchChoosed.ascx" TagName="ExamBatchChoosed" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/BatchCourseExercise/ExamBatchListAll.ascx" TagName="ExamBatchListAll" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ExamBatchChoosed ID="ExamBatchChoosed1" runat="server" />
        <asp:Literal ID="LiteralExerciseName" runat="server" />
        <uc1:ExamBatchListAll ID="ExamBatchListAll1" runat="server" />
        <asp:Button ID="btn_Add" runat="server" Text="添加" OnClick="btn_Add_Click" />
        <asp:Button ID="btn_Del" runat="server" Text="移除" OnClick="btn_Del_Click" />
    </form>
</body>
</html>
