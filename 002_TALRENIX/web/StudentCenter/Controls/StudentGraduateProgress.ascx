<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentGraduateProgress" %>
<%@ Register Src="~/StudentCenter/Controls/StudentGraduateProcessNow.ascx" TagName="StudentGraduateProcessNow" TagPrefix="uc1" %>
<div id="ProcessNow" runat="server"></div>
<uc1:StudentGraduateProcessNow ID="StudentGraduateProcessNow1" runat="server" />
<div id="ConditionDetail" runat="server"></div>
<asp:Label ID="lblStudentStatusTitle" runat="server" />
<asp:Label ID="lblConditionBatchCode" runat="server" />
<asp:Label ID="lblConditionPreAuditDate" runat="server" />
<asp:Label ID="lblConditionCardIssueDate" runat="server" />
<asp:Label ID="lblConditionCardDistributeDate" runat="server" />
<asp:Label ID="lblConditionDetail" runat="server" />
<div id="ProcessHistory" runat="server"></div>
<asp:Label ID="lblTitlHistrory" runat="server" />
<asp:Label ID="lblTitalBatchCode" runat="server" />
<asp:Label ID="lblStuApplyStatusHistory" runat="server" />
<asp:Label ID="lblIsPassGraduateHistory" runat="server" />
<asp:Label ID="lblStuAuditStatusHistory" runat="server" />
<asp:Label ID="lblAuditType01History" runat="server" />
<asp:Label ID="lblAuditType02History" runat="server" />
<asp:Label ID="lblAuditType03History" runat="server" />
<asp:Label ID="lblUniReportStatusHistory" runat="server" />
<asp:Label ID="lblAuditStatusHistory" runat="server" />
