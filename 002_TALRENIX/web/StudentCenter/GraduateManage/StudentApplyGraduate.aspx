<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyGraduate" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateProgress.ascx" TagName="StudentGraduateProgress" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateApply.ascx" TagName="StudentGraduateApply" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentSchoolInfo.ascx" TagName="StudentSchoolInfo" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentSelfComment.ascx" TagName="StudentSelfComment" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentCourseScoreForGraduate.ascx" TagName="StudentCourseScoreForGraduate" TagPrefix="uc1" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblError" runat="server" />
    <uc1:StudentGraduateProgress ID="StudentGraduateProgress1" runat="server" />
    <uc1:StudentGraduateApply ID="StudentGraduateApply1" runat="server" />
    <asp:Label ID="lblStudentAuditInfo" runat="server" />
    <uc1:StudentSchoolInfo ID="StudentSchoolInfo2" runat="server" />
    <div id="showStudentGradauteAuditinfo" runat="server"></div>
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:RadioButtonList ID="rblAuditStatus" runat="server" />
    <asp:Label ID="lblAuditStatusTitle" runat="server" />
    <asp:TextBox ID="txtWaitCorrectinfo" runat="server" />
    <uc1:StudentSelfComment ID="StudentSelfComment9" runat="server" />
    <asp:DetailsView ID="dvComment" runat="server" />
    <uc1:StudentCourseScoreForGraduate ID="StudentCourseScoreForGraduate1" runat="server" />
    <asp:Button ID="ButtonSelfCommandSave" runat="server" OnClick="ButtonSelfCommandSave_Click" />
</asp:Content>
