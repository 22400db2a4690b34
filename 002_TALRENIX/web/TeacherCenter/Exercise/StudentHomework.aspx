<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_StudentHomework" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>院校：<asp:DropDownList ID="ddlUniversityCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" />
    课程：<asp:DropDownList ID="ddlCourseID" runat="server" />
    作业状态：<asp:DropDownList ID="HomewordStatus" runat="server">
        <asp:ListItem Value="-1">全部</asp:ListItem>
        <asp:ListItem Value="1">已提交</asp:ListItem>
        <asp:ListItem Value="0">未提交</asp:ListItem>
    </asp:DropDownList></p>
    <p>学习中心：<asp:TextBox ID="LCenterKey" runat="server" AutoPostBack="true" OnTextChanged="LCenterKey_TextChanged" />
    <asp:DropDownList ID="ddlLCenter" runat="server" />
    时间：<asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" />
    <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
    <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" /></p>
    <asp:GridView ID="gw_Studenthomework" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="高校"><ItemTemplate><%# GetUniversityNameByCode(Convert.ToString(Eval("UniversityCode"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="课程"><ItemTemplate><%# getCourseNameByID(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
            <asp:BoundField HeaderText="报名编号" DataField="StudentCode" />
            <asp:BoundField HeaderText="姓名" DataField="RealName" />
            <asp:TemplateField HeaderText="学习中心"><ItemTemplate><%# getLcenterNameBycode(Convert.ToString(Eval("LcenterCode"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="作业成绩"><ItemTemplate><%# getMaxScore(Convert.ToString(Eval("MaxScore"))) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="批阅时间" DataField="MarkTime" />
            <asp:TemplateField HeaderText="入学批次"><ItemTemplate><%# getRecruitbatchNameByID(Convert.ToInt32(Eval("RecruitBatchID"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="专业"><ItemTemplate><%# getSpecialityNameByID(Convert.ToInt32(Eval("SpecialityID"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="层次"><ItemTemplate><%# getLevelNameByID(Convert.ToInt32(Eval("LevelID"))) %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblRowNum" runat="server" />
    <uc:PageSet ID="PageSet1" runat="server" />
    <asp:GridView ID="gw_Export" runat="server" />
</asp:Content>
