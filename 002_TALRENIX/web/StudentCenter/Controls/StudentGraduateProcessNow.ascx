<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentGraduateProcessNow" %>
<h4><asp:Label ID="lblTitle" runat="server" /></h4>
<table>
    <tr><td>毕业批次</td><td><asp:Label ID="lblGraduateBatchCode" runat="server" /></td></tr>
    <tr><td>申请时间</td><td><asp:Label ID="lblGraduateApplyDate" runat="server" /></td></tr>
    <tr><td>申请情况</td><td><asp:Label ID="lblStuApplyStatus" runat="server" /></td></tr>
    <tr><td>学生审核时间</td><td><asp:Label ID="lblStudentAuditDate" runat="server" /></td></tr>
    <tr><td>学生审核状态</td><td><asp:Label ID="lblStuAuditStatus" runat="server" /></td></tr>
    <tr><td>毕业条件</td><td><asp:Label ID="lblIsPassGraduate" runat="server" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblWaitcorrectinfo" runat="server" /></td></tr>
    <tr><td>学习中心审核</td><td><asp:Label ID="lblAuditType01" runat="server" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblAuditTypeRemark01" runat="server" /></td></tr>
    <tr><td>学院审核</td><td><asp:Label ID="lblAuditType02" runat="server" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblAuditTypeRemark02" runat="server" /></td></tr>
    <tr><td>学校审核</td><td><asp:Label ID="lblAuditType03" runat="server" /></td></tr>
    <tr><td></td><td><asp:Label ID="lblAuditTypeRemark03" runat="server" /></td></tr>
    <tr><td>上报状态</td><td><asp:Label ID="lblUniReportStatus" runat="server" /></td></tr>
    <tr><td>审核结果</td><td><asp:Label ID="lblAuditStatus" runat="server" /></td></tr>
    <tr><td>照片</td><td><asp:Label ID="lblPhotoStatus" runat="server" /></td></tr>
    <tr><td>纸质材料</td><td><asp:Label ID="lblRegistStatus" runat="server" /></td></tr>
    <tr><td>电子照片</td><td><asp:Label ID="lblDigitalPhotoStatus" runat="server" /></td></tr>
    <tr><td>其他材料</td><td><asp:Label ID="lblOtherStatus" runat="server" /></td></tr>
    <tr><td>证书发放日期</td><td><asp:Label ID="lblCardIssueDate" runat="server" /></td></tr>
    <tr><td>证书发放到学习中心日期</td><td><asp:Label ID="lblCardDistributionDate" runat="server" /></td></tr>
    <tr><td>毕业证书编号</td><td><asp:Label ID="lblGraduateCardNO" runat="server" /></td></tr>
    <tr><td>毕业证书签发日期</td><td><asp:Label ID="lblGraduateCardISSUEDATE" runat="server" /></td></tr>
    <tr><td>毕业证书发放日期</td><td><asp:Label ID="lblGraduateCardDistributeDate" runat="server" /></td></tr>
    <tr><td>毕业证书备注</td><td><asp:Label ID="lblGraduateCardUniversityRemark" runat="server" /></td></tr>
    <tr><td>毕业证书领取</td><td><asp:Label ID="lblGraduateCardReceivedate" runat="server" /></td></tr>
    <tr><td>学位证书编号</td><td><asp:Label ID="lblGraduateDocNO" runat="server" /></td></tr>
    <tr><td>学位证书发放日期</td><td><asp:Label ID="lblGraduateDocDistributeDate" runat="server" /></td></tr>
    <tr><td>学位证书备注</td><td><asp:Label ID="lblGraduateDocUniversityRemark" runat="server" /></td></tr>
    <tr><td>学位证书领取</td><td><asp:Label ID="lblGraduateDocReceivedate" runat="server" /></td></tr>
</table>
<asp:Panel ID="pnlShowGraduateCondition" runat="server">
    <p>未满足的毕业条件：</p>
    <asp:Label ID="lblGraduateConditon" runat="server" />
</asp:Panel>
