<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_CourseStat" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程作业统计</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>院校：<asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
        课程：<asp:DropDownList ID="ddlCourse" runat="server" />
        状态：<asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="1">已发布</asp:ListItem>
            <asp:ListItem Value="0">未发布</asp:ListItem>
        </asp:DropDownList>
        组卷方式：<asp:DropDownList ID="ddlPaperBuildMode" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="1">固定组卷</asp:ListItem>
            <asp:ListItem Value="2">随机组卷</asp:ListItem>
        </asp:DropDownList></p>
        <p>作业时间：<asp:TextBox ID="txtBeginDate" runat="server" /> - <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" /></p>
        <asp:GridView ID="GridViewExercise" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="课程"><ItemTemplate><%# GetCourseName(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="作业" DataField="ExerciseName" />
                <asp:TemplateField HeaderText="类型"><ItemTemplate><%# GetExerciseTypeName(Convert.ToInt32(Eval("ExerciseType"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="显示答案"><ItemTemplate><%# ShowAnswerCondition(Convert.ToString(Eval("IsShowAnswer")), Convert.ToString(Eval("ShowAnswerCondition"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="已提交">
                    <ItemTemplate><asp:HyperLink ID="hlSubmitted" runat="server" Text='<%# Eval("SubmittedNum") %>' NavigateUrl='<%# GetSubmittedStudentUrl(Convert.ToInt32(Eval("CourseExerciseID")), Convert.ToString(Eval("ExerciseName"))) %>' Target="_blank" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="未提交">
                    <ItemTemplate><asp:HyperLink ID="hlUnsubmit" runat="server" Text='<%# Eval("UnsubmitNum") %>' NavigateUrl='<%# GetUnsubmitStudentUrl(Convert.ToInt32(Eval("CourseID")), (Guid)Eval("ExerciseID"), Convert.ToString(Eval("ExerciseName"))) %>' Target="_blank" /></ItemTemplate>
                </asp:TemplateField>
                <asp:HyperLinkField HeaderText="分析" Text="成绩分析" DataNavigateUrlFields="CourseID,CourseExerciseID" DataNavigateUrlFormatString="CourseStatAnalyse.aspx?CourseID={0}&amp;CourseExerciseID={1}" />
            </Columns>
        </asp:GridView>
        <uc:PageSet ID="PageSet1" runat="server" AutoBind="false" />
        <asp:GridView ID="gw_Export" runat="server" />
    </form>
</body>
</html>
