<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSchoolInfoList" %>
<asp:GridView ID="GridViewStudentSchoolInfo" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField DataField="UniversityStuNo" HeaderText="学号" />
        <asp:TemplateField HeaderText="学习类型"><ItemTemplate><%# GetStudyTypeName((string)Eval("StudyType")) %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="学校"><ItemTemplate><%# GetUniversityName((string)Eval("UniversityCode")) %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="层次"><ItemTemplate><%# GetLevelName((int)Eval("LevelID")) %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="专业"><ItemTemplate><%# GetSpecialityName((int)Eval("SpecialityID")) %></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
