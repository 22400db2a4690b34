<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_Homework" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx" TagName="UserControl_TestPaper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>做作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl_TestPaper ID="uc_testPaper" runat="server" OnSectionChanged="uc_testPaper_OnSectionChanged" OnOvertimed="uc_testPaper_OnOvertimed" />
        <asp:Button ID="btn_Save" runat="server" Text="保存" OnClick="btn_Save_Click" />
        <asp:Button ID="btn_Submit" runat="server" Text="提交" OnClick="btn_Submit_Click" OnClientClick="return confirm('确定提交？');" />
    </form>
</body>
</html>
