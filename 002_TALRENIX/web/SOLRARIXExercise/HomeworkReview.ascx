<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_HomeworkReview_ascx" %>
<%@ Register Src="~/SOLRARIXExercise/UserControl/OpenTestPaper/UserControl_TestPaper.ascx" TagName="UserControl_TestPaper" TagPrefix="uc1" %>
<uc1:UserControl_TestPaper ID="uc_testPaper" runat="server" />
<asp:Button ID="btn_Save" runat="server" Text="关闭" OnClientClick="window.close(); return false;" />
