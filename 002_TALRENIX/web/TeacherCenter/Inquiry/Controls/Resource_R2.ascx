<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_Resource_R2" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
<p>院校：<asp:DropDownList ID="UniversityCode" runat="server" /> 课程名称：<asp:TextBox ID="CourseName" runat="server" />
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" /></p>
<lms:CustomGridView ID="GridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="课程"><ItemTemplate><%# Eval("Course.CourseName") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField><ItemTemplate><asp:HyperLink ID="lkEdit" runat="server" /></ItemTemplate></asp:TemplateField>
    </Columns>
</lms:CustomGridView>
