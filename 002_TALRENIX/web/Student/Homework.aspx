<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_Homework" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx" TagName="UserControl_TestPaper" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:UserControl_TestPaper ID="uc_testPaper" runat="server" OnSectionChanged="uc_testPaper_OnSectionChanged" OnOvertimed="uc_testPaper_OnOvertimed" />
        <asp:Button ID="btn_Save" runat="server" OnClick="btn_Save_Click" />
        <asp:Button ID="btn_Submit" runat="server" OnClick="btn_Submit_Click" />
    </form>
</body>
</html>
