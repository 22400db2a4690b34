<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentGraduateProgress" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateProcessNow.ascx" TagName="StudentGraduateProcessNow" TagPrefix="uc1" %>
<div id="ProcessNow" runat="server">
    <uc1:StudentGraduateProcessNow ID="StudentGraduateProcessNow1" runat="server" />
</div>
<div id="ConditionDetail" runat="server">
    <h4><asp:Label ID="lblStudentStatusTitle" runat="server" Text="预计毕业进度" /></h4>
    <table>
        <tr><td>预计毕业批次</td><td><asp:Label ID="lblConditionBatchCode" runat="server" /></td></tr>
        <tr><td>预计预审日期</td><td><asp:Label ID="lblConditionPreAuditDate" runat="server" /></td></tr>
        <tr><td>预计证书签发日期</td><td><asp:Label ID="lblConditionCardIssueDate" runat="server" /></td></tr>
        <tr><td>预计证书发放日期</td><td><asp:Label ID="lblConditionCardDistributeDate" runat="server" /></td></tr>
        <tr><td>未满足的毕业条件</td><td><asp:Label ID="lblConditionDetail" runat="server" /></td></tr>
    </table>
</div>
<div id="ProcessHistory" runat="server">
    <h4><asp:Label ID="lblTitlHistrory" runat="server" Text="历史毕业进度" /></h4>
    <p><asp:Label ID="lblTitalBatchCode" runat="server" /></p>
    <table>
        <tr><td>申请情况</td><td><asp:Label ID="lblStuApplyStatusHistory" runat="server" /></td></tr>
        <tr><td>毕业条件</td><td><asp:Label ID="lblIsPassGraduateHistory" runat="server" /></td></tr>
        <tr><td>学生审核状态</td><td><asp:Label ID="lblStuAuditStatusHistory" runat="server" /></td></tr>
        <tr><td>学习中心审核</td><td><asp:Label ID="lblAuditType01History" runat="server" /></td></tr>
        <tr><td>学院审核</td><td><asp:Label ID="lblAuditType02History" runat="server" /></td></tr>
        <tr><td>学校审核</td><td><asp:Label ID="lblAuditType03History" runat="server" /></td></tr>
        <tr><td>上报状态</td><td><asp:Label ID="lblUniReportStatusHistory" runat="server" /></td></tr>
        <tr><td>审核结果</td><td><asp:Label ID="lblAuditStatusHistory" runat="server" /></td></tr>
    </table>
</div>
