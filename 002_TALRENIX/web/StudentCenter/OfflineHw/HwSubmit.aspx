<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwSubmit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>上交作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" AutoGenerateRows="false" DefaultMode="Edit" DataSourceID="ObjectDataSourceTb_r_StudentJobRecord" DataKeyNames="HomeworkInfo,StudentHomework,StudentJobDetail">
            <Fields>
                <asp:TemplateField HeaderText="作业名称">
                    <EditItemTemplate><%# GetHomeworkName((int)Eval("HomeworkInfo.JobID")) %></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="下载时间">
                    <EditItemTemplate><%# GetDownloadTime((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework")) %></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="上交时间">
                    <EditItemTemplate><%# GetUploadTime((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework")) %></EditItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="作业文件">
                    <EditItemTemplate>
                        <asp:LinkButton ID="lbUploadFileName" runat="server" OnClick="lbUploadFileName_Click" Text='<%# GetUploadFileNameText((TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord)Eval("StudentHomework")) %>' CommandArgument='<%# Eval("HomeworkInfo.JobID") + "," + Eval("StudentHomework.UploadFileName") %>' />
                        <asp:FileUpload ID="FileUploadUploadFileName" runat="server" />
                    </EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="true" UpdateText="上交" ShowCancelButton="false" />
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_r_StudentJobRecordLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.OfflineHw.HomeworkForStudent" SelectMethod="GetHomeworkForStudentByJobAndStudent" UpdateMethod="Submit" OnUpdated="ObjectDataSourceTb_r_StudentJobRecord_Updated" OnUpdating="ObjectDataSourceTb_r_StudentJobRecord_Updating" OnSelected="ObjectDataSourceTb_r_StudentJobRecord_Selected">
            <SelectParameters>
                <asp:QueryStringParameter Name="jobId" QueryStringField="JobID" Type="Int32" />
                <asp:QueryStringParameter Name="strStudentCode" QueryStringField="StudentCode" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
