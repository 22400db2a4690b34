<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_TeacherMarkList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师批阅统计</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>院校：<asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
        课程：<asp:DropDownList ID="ddlCourse" runat="server" />
        批阅人：<asp:TextBox ID="Marker" runat="server" /></p>
        <p>批阅时间：<asp:TextBox ID="txtBeginDate" runat="server" />
        <asp:RequiredFieldValidator ID="requireBeginDate" runat="server" ControlToValidate="txtBeginDate" ErrorMessage="请选择开始日期" Display="Dynamic" />
        - <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:RequiredFieldValidator ID="requireEndDate" runat="server" ControlToValidate="txtEndDate" ErrorMessage="请选择结束日期" Display="Dynamic" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" /></p>
        <asp:GridView ID="GridViewExercise" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="高校"><ItemTemplate><%# GetUniversityName(Convert.ToString(Eval("UniversityCode"))) %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="课程"><ItemTemplate><%# GetCourseName(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
                <asp:TemplateField HeaderText="类型"><ItemTemplate><%# GetExerciseTypeName(Convert.ToInt32(Eval("ExerciseType"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="学生" DataField="RealName" />
                <asp:TemplateField HeaderText="学习中心"><ItemTemplate><%# getLcenterNameBycode(Convert.ToString(Eval("LcenterCode"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="批阅人" DataField="Marker" />
                <asp:BoundField HeaderText="批阅时间" DataField="MarkTime" />
            </Columns>
        </asp:GridView>
        <uc:PageSet ID="PageSet1" runat="server" AutoBind="false" />
        <asp:GridView ID="gw_Export" runat="server" />
    </form>
</body>
</html>
