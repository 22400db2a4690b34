<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_HomeworkReview" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx" TagName="UserControl_TestPaper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>作业回顾</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl_TestPaper ID="uc_testPaper" runat="server" />
        <asp:Button ID="btn_Save" runat="server" Text="关闭" OnClientClick="window.close(); return false;" />
    </form>
</body>
</html>
