<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_StudentHomeWork_MarkExercise" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/TestPaper.ascx" TagName="TestPaper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:TestPaper ID="uc_testPaper" runat="server" OnSectionChanged="uc_testPaper_OnSectionChanged" />
        <asp:Button ID="btn_Save" runat="server" Text="保存" OnClick="btn_Save_Click" />
        <asp:Button ID="btn_Submit" runat="server" Text="提交评阅" OnClick="btn_Submit_Click" />
        <asp:Button ID="btn_Sub_Hide" runat="server" Text="确认提交" OnClick="btn_Sub_Hide_Click" />
    </form>
</body>
</html>
