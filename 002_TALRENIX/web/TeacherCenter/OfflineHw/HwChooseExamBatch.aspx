<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_HwChooseExamBatch" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/Controls/ExamBatchListAll.ascx" TagName="ExamBatchListAll" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/Controls/ExamBatchChoosed.ascx" TagName="ExamBatchChoosed" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ExamBatchListAll ID="ExamBatchListAll1" runat="server" />
        <uc1:ExamBatchChoosed ID="ExamBatchChoosed1" runat="server" />
        <asp:Literal ID="LiteralExerciseName" runat="server" />
        <asp:Button ID="btn_Add" runat="server" OnClick="btn_Add_Click" />
        <asp:Button ID="btn_Del" runat="server" OnClick="btn_Del_Click" />
    </form>
</body>
</html>
