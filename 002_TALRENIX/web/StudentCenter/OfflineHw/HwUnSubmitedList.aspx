<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwUnSubmitedList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未上交的作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gv_UnSubmitedOfflineJob" runat="server" AutoGenerateColumns="false" EmptyDataText="没有未上交的作业">
            <Columns>
                <asp:TemplateField HeaderText="课程">
                    <ItemTemplate><%# GetCourseNameById((int)Eval("HomeworkInfo.CourseID")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="作业名称">
                    <ItemTemplate>
                        <asp:HyperLink ID="hlDownload" runat="server" Target="_blank" Text='<%# Eval("HomeworkInfo.JobName") %>' NavigateUrl='<%# "HwDownload.aspx?JobID=" + Eval("HomeworkInfo.JobID") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="截止时间"><ItemTemplate><%# Eval("HomeworkInfo.EndDate", "{0:yyyy-MM-dd}") %></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="上交">
                    <ItemTemplate>
                        <asp:HyperLink ID="hlSubmit" runat="server" Target="_blank" Text="上交" Enabled='<%# GetEnableSubmit((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework"), (TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_e_OffLineJob)Eval("HomeworkInfo")) %>' NavigateUrl='<%# "HwSubmit.aspx?JobID=" + Eval("HomeworkInfo.JobID") + "&StudentCode=" + StudentCode %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
