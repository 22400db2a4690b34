<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwListUC" %>
<asp:GridView ID="gvHomework" runat="server" AutoGenerateColumns="false" DataSourceID="ObjectDataSourceHomeworkForStudent" EmptyDataText="没有作业">
    <Columns>
        <asp:TemplateField HeaderText="作业名称">
            <ItemTemplate>
                <asp:HyperLink ID="hlDownload" runat="server" Target="_blank" Text='<%# Eval("HomeworkInfo.JobName") %>' NavigateUrl='<%# "HwDownload.aspx?JobID=" + Eval("HomeworkInfo.JobID") %>' />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="开始时间"><ItemTemplate><%# Eval("HomeworkInfo.BeginDate", "{0:yyyy-MM-dd}") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="截止时间"><ItemTemplate><%# Eval("HomeworkInfo.EndDate", "{0:yyyy-MM-dd}") %></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="上交">
            <ItemTemplate>
                <asp:HyperLink ID="hlSubmit" runat="server" Target="_blank" Text='<%# GetSubmitText((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework"), (TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_e_OffLineJob)Eval("HomeworkInfo")) %>' Enabled='<%# GetEnableSubmit((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework"), (TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_e_OffLineJob)Eval("HomeworkInfo")) %>' NavigateUrl='<%# "HwSubmit.aspx?JobID=" + Eval("HomeworkInfo.JobID") + "&StudentCode=" + StudentCode %>' />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="我的作业">
            <ItemTemplate>
                <asp:HyperLink ID="hlStudentFile" runat="server" Target="_blank" Text="下载" NavigateUrl='<%# GetStudentFile((int)Eval("HomeworkInfo.JobID"), (TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework")) %>' Visible='<%# GetStudentFile((int)Eval("HomeworkInfo.JobID"), (TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework")) != "" %>' />
                <asp:HyperLink ID="hlView" runat="server" Target="_blank" Text="查看" NavigateUrl='<%# "HwView.aspx?StudentJobID=" + Eval("StudentHomework.StudentJobID") %>' Visible='<%# Eval("StudentHomework") != null %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ObjectDataSourceHomeworkForStudent" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_r_StudentJobRecordLogic" SelectMethod="GetHomeworkForStudentByCourseAndStudent" OnSelecting="ObjectDataSourceHomeworkForStudent_Selecting">
    <SelectParameters>
        <asp:QueryStringParameter Name="courseId" QueryStringField="CourseId" Type="Int32" />
        <asp:Parameter Name="StudentCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
