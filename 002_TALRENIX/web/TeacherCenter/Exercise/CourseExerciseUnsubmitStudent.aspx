<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_CourseExerciseUnsubmitStudent" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void odsStudent_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["exerciseId"] = new Guid((string)e.InputParameters["exerciseId"]);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未提交作业学生</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>作业：<asp:Literal ID="LiteralExerciseName" runat="server" /></p>
        <asp:GridView ID="gvStudent" runat="server" AutoGenerateColumns="false" DataSourceID="odsStudent">
            <Columns>
                <asp:BoundField HeaderText="学号" DataField="StudentCode" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:TemplateField HeaderText="院校"><ItemTemplate><%# GetUniversityName(Convert.ToString(Eval("UniversityCode"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="学习中心"><ItemTemplate><%# GetLearningCenterName(Convert.ToString(Eval("LearningCenterCode"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="批次"><ItemTemplate><%# GetRecruitBatchName(Convert.ToInt32(Eval("RecruitBatchID"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="专业"><ItemTemplate><%# GetSpecialityName(Convert.ToInt32(Eval("SpecialityID"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="层次"><ItemTemplate><%# GetLevelName(Convert.ToInt32(Eval("LevelID"))) %></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:ObjectDataSource ID="odsStudent" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Exercise.ExerciseLogic" SelectMethod="GetCourseStatUnsubmitStudent" OnSelecting="odsStudent_Selecting">
            <SelectParameters>
                <asp:QueryStringParameter Name="courseId" QueryStringField="CourseId" Type="Int32" />
                <asp:QueryStringParameter Name="exerciseId" QueryStringField="ExerciseId" DbType="Guid" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
