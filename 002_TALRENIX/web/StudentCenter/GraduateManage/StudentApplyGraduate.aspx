<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyGraduate" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateProgress.ascx" TagName="StudentGraduateProgress" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateApply.ascx" TagName="StudentGraduateApply" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentSchoolInfo.ascx" TagName="StudentSchoolInfo" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentSelfComment.ascx" TagName="StudentSelfComment" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentCourseScoreForGraduate.ascx" TagName="StudentCourseScoreForGraduate" TagPrefix="uc1" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p><asp:Label ID="lblError" runat="server" ForeColor="Red" /></p>
    <h3>毕业进度</h3>
    <uc1:StudentGraduateProgress ID="StudentGraduateProgress1" runat="server" />
    <h3>毕业申请</h3>
    <uc1:StudentGraduateApply ID="StudentGraduateApply1" runat="server" />
    <h3>个人信息审核</h3>
    <p><asp:Label ID="lblStudentAuditInfo" runat="server" /></p>
    <uc1:StudentSchoolInfo ID="StudentSchoolInfo2" runat="server" />
    <div id="showStudentGradauteAuditinfo" runat="server">
        <asp:RadioButtonList ID="rblAuditStatus" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1" Text="信息正确" />
            <asp:ListItem Value="2" Text="需要更正" />
        </asp:RadioButtonList>
        <asp:Label ID="lblAuditStatusTitle" runat="server" Text="需要更正的信息：" />
        <asp:TextBox ID="txtWaitCorrectinfo" runat="server" TextMode="MultiLine" Rows="4" Columns="60" />
        <asp:Button ID="btnSave" runat="server" Text="提交" OnClick="btnSave_Click" />
    </div>
    <h3>个人简历与鉴定</h3>
    <uc1:StudentSelfComment ID="StudentSelfComment9" runat="server" />
    <asp:DetailsView ID="dvComment" runat="server" />
    <h3>课程成绩</h3>
    <uc1:StudentCourseScoreForGraduate ID="StudentCourseScoreForGraduate1" runat="server" />
</asp:Content>
