<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentResultInfoA" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="coursename" runat="server" />
    <asp:GridView ID="GridViewCourseScore" runat="server" OnRowDataBound="GridViewCourseScore_RowDataBound" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="考试名称" DataField="CourseExamName" />
            <asp:BoundField HeaderText="批次编码" DataField="BatchCode" />
            <asp:BoundField HeaderText="考试批次" DataField="BatchName" />
            <asp:BoundField HeaderText="课程" DataField="UpbuildCourseName" />
            <asp:BoundField HeaderText="查分开始日期" DataField="ExamCheckBeginTime" />
            <asp:BoundField HeaderText="查分结束日期" DataField="ExamCheckEndTime" />
            <asp:BoundField HeaderText="考试成绩" DataField="ShowExamGrade" />
            <asp:BoundField HeaderText="平时成绩" DataField="ShowPeaceTimeGrade" />
            <asp:BoundField HeaderText="总成绩" DataField="ShowTotalGrade" />
            <asp:BoundField HeaderText="考场备注" DataField="ExamRoomRemarkName" />
            <asp:BoundField HeaderText="查分期内" DataField="IsExamCheckTime" />
            <asp:BoundField HeaderText="科目编号" DataField="subjectid" />
            <asp:BoundField HeaderText="平时成绩比例" DataField="PeacetimeScaleName" />
            <asp:BoundField HeaderText="考试成绩比例" DataField="ExamScaleName" />
            <asp:BoundField HeaderText="学期开始时间" DataField="TERMBEGINTIME" />
            <asp:BoundField HeaderText="学期结束时间" DataField="TERMENDTIME" />
        </Columns>
    </asp:GridView>
    <asp:HyperLink ID="hlView" runat="server" Text="查看" />
</asp:Content>
