<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_HomeworkManage_TestPaperPreview" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx" TagName="UserControl_TestPaper" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:UserControl_TestPaper ID="uc_testPaper" runat="server" />
</asp:Content>
