<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_OnLine_JobScore" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <p>学生编号：<asp:TextBox ID="txtStudentcode" runat="server" /> 登录名：<asp:TextBox ID="txtLoginName" runat="server" />
    课程：<asp:TextBox ID="txtCoursename" runat="server" /> 作业：<asp:TextBox ID="txtExerciseName" runat="server" />
    <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" /></p>
    <asp:GridView ID="gw_StudentExercise" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField HeaderText="课程" DataField="CourseName" />
            <asp:BoundField HeaderText="作业" DataField="ExerciseName" />
            <asp:BoundField HeaderText="成绩" DataField="Score" />
            <asp:HyperLinkField HeaderText="作答记录" Text="查看" DataNavigateUrlFields="StudentCode,CourseExerciseID" DataNavigateUrlFormatString="JobScoreDetail.aspx?stu={0}&amp;Course={1}" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblRowNum" runat="server" />
    <asp:HyperLink ID="HyperLink1" runat="server" Text="返回" />
    <uc:PageSet ID="PageSet1" runat="server" />
</asp:Content>
