<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_OnlineJobScoreAnalyse" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>作业成绩分析</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:ObjectDataSource ID="odsExercise" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_r_CourseExerciseLogic" SelectMethod="GetById">
            <SelectParameters><asp:QueryStringParameter Name="courseExerciseID" QueryStringField="CourseExerciseId" Type="Int32" /></SelectParameters>
        </asp:ObjectDataSource>
        <asp:FormView ID="FormViewExercise" runat="server" DataSourceID="odsExercise">
            <ItemTemplate>
                <p>课程：<%# GetCourseName(Convert.ToInt32(Eval("CourseID"))) %> 作业：<%# Eval("ExerciseName") %> 时间：<%# Eval("StartDate") %> - <%# Eval("EndDate") %></p>
            </ItemTemplate>
        </asp:FormView>
        <asp:ObjectDataSource ID="odsGenericAnalyse" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Exercise.ExerciseLogic" SelectMethod="GetScoreGenericAnalyse">
            <SelectParameters><asp:QueryStringParameter Name="CourseExerciseId" QueryStringField="CourseExerciseId" Type="Int32" /></SelectParameters>
        </asp:ObjectDataSource>
        <cc1:TabContainer ID="TabContainer1" runat="server">
            <cc1:TabPanel ID="TabPanel1" runat="server" HeaderText="综合分析">
                <ContentTemplate>
                    <p>课程学生人数：<asp:Label ID="LabelCourseStudentCount" runat="server" /></p>
                    <table>
                        <tr><td>考试人数</td><td><asp:Label ID="LabelAttendCount" runat="server" /></td><td><asp:Label ID="LabelAttendCountRate" runat="server" /></td><td><asp:Image ID="ImageAttendCount" runat="server" Height="10" /></td></tr>
                        <tr><td>提交人数</td><td><asp:Label ID="LabelSubmitCount" runat="server" /></td><td><asp:Label ID="LabelSubmitCountRate" runat="server" /></td><td><asp:Image ID="ImageSubmitCount" runat="server" Height="10" /></td></tr>
                        <tr><td>批阅人数</td><td><asp:Label ID="LabelMarkCount" runat="server" /></td><td><asp:Label ID="LabelMarkCountRate" runat="server" /></td><td><asp:Image ID="ImageMarkCount" runat="server" Height="10" /></td></tr>
                        <tr><td>不及格</td><td><asp:Label ID="LabelFailed" runat="server" /></td><td><asp:Label ID="LabelFailedRate" runat="server" /></td><td><asp:Image ID="ImageFailed" runat="server" Height="10" /></td></tr>
                        <tr><td>及格</td><td><asp:Label ID="LabelPassed" runat="server" /></td><td><asp:Label ID="LabelPassedRate" runat="server" /></td><td><asp:Image ID="ImagePassed" runat="server" Height="10" /></td></tr>
                        <tr><td>优秀</td><td><asp:Label ID="LabelExcellent" runat="server" /></td><td><asp:Label ID="LabelExcellentRate" runat="server" /></td><td><asp:Image ID="ImageExcellent" runat="server" Height="10" /></td></tr>
                    </table>
                    <p>最高分：<asp:Label ID="LabelMaxScore" runat="server" /> 最低分：<asp:Label ID="LabelMinScore" runat="server" /> 平均分：<asp:Label ID="LabelAvgScore" runat="server" /></p>
                </ContentTemplate>
            </cc1:TabPanel>
            <cc1:TabPanel ID="TabPanel3" runat="server" HeaderText="分数段分布">
                <ContentTemplate>
                    <p>批阅人数：<asp:Label ID="LabelMarkCount2" runat="server" /></p>
                    <table>
                        <tr><td>0-20</td><td><asp:Label ID="Label0_20" runat="server" /></td><td><asp:Label ID="Label0_20Rate" runat="server" /></td><td><asp:Image ID="Image0_20" runat="server" Height="10" /></td></tr>
                        <tr><td>20-40</td><td><asp:Label ID="Label20_40" runat="server" /></td><td><asp:Label ID="Label20_40Rate" runat="server" /></td><td><asp:Image ID="Image20_40" runat="server" Height="10" /></td></tr>
                        <tr><td>40-60</td><td><asp:Label ID="Label40_60" runat="server" /></td><td><asp:Label ID="Label40_60Rate" runat="server" /></td><td><asp:Image ID="Image40_60" runat="server" Height="10" /></td></tr>
                        <tr><td>60-80</td><td><asp:Label ID="Label60_80" runat="server" /></td><td><asp:Label ID="Label60_80Rate" runat="server" /></td><td><asp:Image ID="Image60_80" runat="server" Height="10" /></td></tr>
                        <tr><td>80-100</td><td><asp:Label ID="Label80_100" runat="server" /></td><td><asp:Label ID="Label80_100Rate" runat="server" /></td><td><asp:Image ID="Image80_100" runat="server" Height="10" /></td></tr>
                    </table>
                </ContentTemplate>
            </cc1:TabPanel>
        </cc1:TabContainer>
    </form>
</body>
</html>
