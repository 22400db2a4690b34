<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyExamGradeCheck" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>成绩复查</title>
</head>
<body>
    <form id="form1" runat="server">
        学校：<asp:Label ID="lblUniversity" runat="server" /><br />
        可申请复查的科目：
        <asp:GridView ID="GridViewUnApply" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewUnApply_RowDataBound" OnRowCommand="GridViewUnApply_RowCommand">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="CourseExamName" HeaderText="考试名称" />
                <asp:BoundField DataField="BatchCode" HeaderText="考试批次" />
                <asp:BoundField DataField="CourseCode" HeaderText="课程代码" />
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="ExamCheckBeginTime" HeaderText="复查时间" />
                <asp:BoundField DataField="ShowPeaceTimeGrade" HeaderText="平时成绩" />
                <asp:BoundField DataField="ShowExamGrade" HeaderText="卷面成绩" />
                <asp:BoundField DataField="ShowTotalGrade" HeaderText="总评成绩" />
                <asp:BoundField DataField="StuCourseID" />
                <asp:BoundField DataField="SubjectID" />
                <asp:ButtonField CommandName="申请复查" Text="申请复查" HeaderText="操作" />
            </Columns>
        </asp:GridView>
        已申请复查的科目：
        <asp:GridView ID="GridViewApply" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewApply_RowDataBound" OnRowCommand="GridViewApply_RowCommand">
            <Columns>
                <asp:TemplateField HeaderText="序号"><ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="CourseExamName" HeaderText="考试名称" />
                <asp:BoundField DataField="BatchCode" HeaderText="考试批次" />
                <asp:BoundField DataField="CourseCode" HeaderText="课程代码" />
                <asp:BoundField DataField="UpbuildCourseName" HeaderText="课程名称" />
                <asp:BoundField DataField="ExamCheckBeginTime" HeaderText="复查时间" />
                <asp:BoundField DataField="ShowPeaceTimeGrade" HeaderText="平时成绩" />
                <asp:BoundField DataField="ShowTotalGrade" HeaderText="总评成绩" />
                <asp:BoundField DataField="ShowExamGrade" HeaderText="卷面成绩" />
                <asp:BoundField DataField="FactShowPeaceTimeGrade" HeaderText="复查后平时成绩" />
                <asp:BoundField DataField="FactShowExamGrade" HeaderText="复查后卷面成绩" />
                <asp:BoundField DataField="FactShowTotalGrade" HeaderText="复查后总评成绩" />
                <asp:BoundField DataField="Status" HeaderText="状态" />
                <asp:BoundField DataField="ApplyDate" HeaderText="申请日期" />
                <asp:BoundField DataField="AuditDate" HeaderText="回复日期" />
                <asp:BoundField DataField="StuCourseID" />
                <asp:BoundField DataField="SubjectID" />
                <asp:BoundField DataField="IsExamCheckTime" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate>
                        <asp:LinkButton ID="btnCheck" runat="server" Text="申请复查" CommandName="申请复查" CommandArgument='<%# Container.DataItemIndex %>' />
                        <asp:LinkButton ID="btnAuditCancel" runat="server" Text="撤消申请" CommandName="撤消申请" CommandArgument='<%# Container.DataItemIndex %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
