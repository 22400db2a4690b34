<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_StudentHomeworkByLCenter" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>院校：<asp:DropDownList ID="ddlUniversityCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" />
    课程：<asp:DropDownList ID="ddlCourseID" runat="server" />
    学习中心：<asp:TextBox ID="LCenterKey" runat="server" AutoPostBack="true" OnTextChanged="LCenterKey_TextChanged" />
    <asp:DropDownList ID="ddlLCenter" runat="server" /></p>
    <p>时间：<asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" />
    <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
    <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" /></p>
    <asp:GridView ID="gw_Studenthomework" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="高校"><ItemTemplate><%# GetUniversityNameByCode(Convert.ToString(Eval("UniversityCode"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="学习中心"><ItemTemplate><%# getLcenterNameBycode(Convert.ToString(Eval("LcenterCode"))) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="课程"><ItemTemplate><%# getCourseNameByID(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
            <asp:TemplateField HeaderText="已提交">
                <ItemTemplate><asp:HyperLink ID="hlSubmitted" runat="server" Text='<%# Eval("SubmittedNum") %>' NavigateUrl='<%# GetSubmittedStudentUrl(Convert.ToString(Eval("LcenterCode")), Convert.ToInt32(Eval("CourseID")), (Guid)Eval("ExerciseID")) %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="未提交">
                <ItemTemplate><asp:HyperLink ID="hlUnsubmit" runat="server" Text='<%# Eval("UnsubmitNum") %>' NavigateUrl='<%# GetUnsubmitStudentUrl(Convert.ToString(Eval("LcenterCode")), (Guid)Eval("ExerciseID")) %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblRowNum" runat="server" />
    <uc:PageSet ID="PageSet1" runat="server" />
    <asp:GridView ID="gw_Export" runat="server" />
</asp:Content>
