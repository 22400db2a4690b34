<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyExamGradeCheckDetail" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    学校：<asp:Label ID="lblUniversity" runat="server" /><br />
    年级：<asp:Label ID="lblRecruitBatchCode" runat="server" /><br />
    层次：<asp:Label ID="LevelName" runat="server" /><br />
    专业：<asp:Label ID="lblSpecialityName" runat="server" /><br />
    姓名：<asp:Label ID="lblRealName" runat="server" /><br />
    用户名：<asp:Label ID="lblLoginName" runat="server" /><br />
    考试批次：<asp:Label ID="lblBatchCode" runat="server" /><br />
    课程：<asp:Label ID="lblUpbuildCourseName" runat="server" /><br />
    卷面成绩：<asp:Label ID="lblShowExamGrade" runat="server" /><br />
    复查原因：<asp:TextBox ID="txtApplyReason" runat="server" TextMode="MultiLine" /><br />
    申请日期：<asp:Label ID="lblApplyDate" runat="server" /><br />
    申请人：<asp:Label ID="lblApplyMan" runat="server" /><br />
    <asp:Button ID="btnSave" runat="server" Text="申请复查" OnClick="btnSave_Click" />
    <asp:GridView ID="GridViewApply" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ApplyDate" HeaderText="申请日期" />
            <asp:BoundField DataField="ApplyReason" HeaderText="复查原因" />
            <asp:BoundField DataField="AuditContent" HeaderText="回复内容" />
            <asp:BoundField DataField="AuditDate" HeaderText="回复日期" />
            <asp:BoundField DataField="StatusName" HeaderText="状态" />
        </Columns>
    </asp:GridView>
</asp:Content>
