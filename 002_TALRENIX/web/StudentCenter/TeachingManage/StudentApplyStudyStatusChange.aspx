<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyStudyStatusChange" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblStudentInfo" runat="server" />
    申请记录：
    <asp:GridView ID="GridViewStatusChange" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="ApplyDate" HeaderText="申请日期" />
            <asp:BoundField DataField="ApplyTypeName" HeaderText="异动类型" />
            <asp:BoundField DataField="StatusName" HeaderText="状态" />
            <asp:BoundField DataField="AuditDate" HeaderText="审核日期" />
        </Columns>
    </asp:GridView>
    <table>
        <tr><th>异动类型：</th><td><asp:DropDownList ID="ddlOperateType" runat="server" OnSelectedIndexChanged="ddlOperateType_SelectedIndexChanged" AutoPostBack="true" /></td></tr>
        <tr><th>异动目标：</th><td><asp:DropDownList ID="ddlOperateTarget" runat="server" OnSelectedIndexChanged="ddlOperateTarget_SelectedIndexChanged" AutoPostBack="true" /></td></tr>
        <tr id="Tr1" runat="server"><th>新学习方式：</th><td><asp:Label ID="lblNewStudyMode" runat="server" /></td></tr>
        <tr id="PlanTuition" runat="server"><th>新学费标准：</th><td><asp:Label ID="lblNewPlanTuition" runat="server" /></td></tr>
        <tr><th>申请日期：</th><td><asp:Label ID="lblApplyDate" runat="server" /></td></tr>
        <tr><th>申请理由：</th><td><asp:TextBox ID="txtApplyReason" runat="server" TextMode="MultiLine" /></td></tr>
    </table>
    <asp:GridView ID="GridViewSelectCourse" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewSelectCourse_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
            <asp:BoundField DataField="CouSortName" HeaderText="课程类别" />
            <asp:BoundField DataField="CouAttriName" HeaderText="课程属性" />
            <asp:BoundField DataField="StudyCouType" HeaderText="修课方式" />
            <asp:BoundField DataField="CourseStatusName" HeaderText="课程状态" />
            <asp:BoundField DataField="ChooseDate" HeaderText="选课日期" />
            <asp:BoundField DataField="ShowFinalGrade" HeaderText="成绩" />
            <asp:BoundField DataField="SelectCreditHour" HeaderText="选课学分(现/新)" />
            <asp:BoundField DataField="GetCreditHour" HeaderText="获得学分(现/新)" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="QuitSchool" runat="server" Text="退学退费标准：" Visible="false" />
    <asp:GridView ID="GridViewCourseFeeCount" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="GridViewCourseFeeCount_RowDataBound">
        <Columns>
            <asp:BoundField DataField="coursename" HeaderText="课程名称" />
            <asp:BoundField DataField="credithour" HeaderText="学分" />
            <asp:BoundField DataField="coursefee" HeaderText="课程费用" />
            <asp:BoundField DataField="courseopendate" HeaderText="开课日期" />
            <asp:BoundField DataField="CourseEndDate" HeaderText="截止日期" />
            <asp:TemplateField HeaderText="退费系数" />
            <asp:TemplateField HeaderText="折算系数" />
            <asp:TemplateField HeaderText="退费金额" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnSave" runat="server" Text="申请" OnClick="btnSave_Click" />
</asp:Content>
