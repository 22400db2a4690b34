<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_QuestionList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:GridView ID="gw_Question" runat="server" OnRowCommand="gw_Question_RowCommand" OnRowDeleting="gw_Question_RowDeleting" />
<asp:Button ID="btnAddQuestion" runat="server" OnClick="btnAddQuestion_Click" />
