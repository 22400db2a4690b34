<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_TestPaper_TestPaperPreview" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/TestPaper.ascx" TagName="TestPaper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:TestPaper ID="uc_testPaper" runat="server" />
    </form>
</body>
</html>
