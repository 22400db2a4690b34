<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportForms_ExerciseAnalyse" MasterPageFile="~/MasterPages/MasterPageTest.master" Title="作业分析" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["exerciseId"] = new Guid((string)e.InputParameters["exerciseId"]);
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic"
        SelectMethod="GetById" OnSelecting="ObjectDataSource1_Selecting">
        <SelectParameters>
            <asp:QueryStringParameter Name="exerciseId" QueryStringField="ExerciseId" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:FormView ID="FormView1" runat="server" DataSourceID="ObjectDataSource1">
        <ItemTemplate>
            <table>
                <tr><td>作业名称</td><td><asp:Label ID="ExerciseNameLabel" runat="server" Text='<%# Eval("ExerciseName") %>' /></td></tr>
                <tr><td>课程</td><td><asp:Label ID="CourseIDLabel" runat="server" Text='<%# Eval("CourseID") %>' /></td></tr>
                <tr><td>说明</td><td><asp:Label ID="ExerciseDescLabel" runat="server" Text='<%# Eval("ExerciseDesc") %>' /></td></tr>
                <tr><td>创建时间</td><td><asp:Label ID="CreateTimeLabel" runat="server" Text='<%# Eval("CreateTime") %>' /></td></tr>
                <tr><td>及格分</td><td><asp:Label ID="PassScoreLabel" runat="server" Text='<%# Eval("PassScore") %>' /></td></tr>
                <tr><td>限时（分钟）</td><td><asp:Label ID="PaperLimitingTimeLabel" runat="server" Text='<%# Eval("PaperLimitingTime") %>' /></td></tr>
                <tr><td>最多作答次数</td><td><asp:Label ID="Label1" runat="server" Text='<%# Eval("MaxTimesOfTrying") %>' /></td></tr>
                <tr><td>状态</td><td><asp:Label ID="StateLabel" runat="server" Text='<%# Eval("State") %>' /></td></tr>
            </table>
        </ItemTemplate>
    </asp:FormView>
    <asp:LinkButton ID="lbtnGeneralAnalyse" runat="server" OnClick="lbtnGeneralAnalyse_Click" Text="总体分析" />
    <asp:LinkButton ID="lbtnGradeList" runat="server" OnClick="lbtnGradeList_Click" Text="成绩列表" />
    <asp:LinkButton ID="lbtnGradeDivideStat" runat="server" OnClick="lbtnGradeDivideStat_Click" Text="成绩分段统计" />
</asp:Content>
