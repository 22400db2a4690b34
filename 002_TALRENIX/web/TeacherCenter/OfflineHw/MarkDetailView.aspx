<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_MarkDetailView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>评阅详情</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceTb_r_StudentJobRecord">
            <Fields>
                <asp:TemplateField HeaderText="作业"><ItemTemplate><%# GetHomeworkName(Convert.ToInt32(Eval("JobID"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="学生" DataField="StudentCode" />
                <asp:TemplateField HeaderText="学生答案"><ItemTemplate><a href='<%# ResolveUrl(GetStudentFile(Convert.ToInt32(Eval("JobID")), Convert.ToString(Eval("UploadFileName")))) %>' target="_blank"><%# Eval("UploadFileName") %></a></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="评阅文件"><ItemTemplate><a href='<%# ResolveUrl(GetMarkFile(Convert.ToInt32(Eval("JobID")), Convert.ToString(Eval("MarkFileName")))) %>' target="_blank"><%# Eval("MarkFileName") %></a></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="成绩" DataField="Score" />
                <asp:BoundField HeaderText="评语" DataField="Evaluation" />
                <asp:BoundField HeaderText="评阅人" DataField="TeacherName" />
                <asp:BoundField HeaderText="评阅时间" DataField="EvaluationTime" />
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_r_StudentJobRecordLogic" SelectMethod="GetById">
            <SelectParameters><asp:QueryStringParameter Name="studentJobID" QueryStringField="StudentJobID" Type="Int32" /></SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
