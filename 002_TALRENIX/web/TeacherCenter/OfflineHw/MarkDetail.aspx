<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_MarkDetail" MasterPageFile="~/MasterPages/MPageTeacherModalDialog.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" AutoGenerateRows="false" DefaultMode="Edit" DataSourceID="ObjectDataSourceTb_r_StudentJobRecord"
        DataKeyNames="StudentJobID,JobID,UploadFileName,OperatingRecords" OnItemUpdating="DetailsViewTb_r_StudentJobRecord_ItemUpdating" OnDataBound="DetailsViewTb_r_StudentJobRecord_DataBound">
        <Fields>
            <asp:TemplateField HeaderText="作业"><EditItemTemplate><%# GetHomeworkName(Convert.ToInt32(Eval("JobID"))) %></EditItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="学生" DataField="StudentCode" ReadOnly="true" />
            <asp:TemplateField HeaderText="学生答案"><EditItemTemplate><a href='<%# ResolveUrl(GetStudentFile(Convert.ToInt32(Eval("JobID")), Convert.ToString(Eval("UploadFileName")))) %>' target="_blank"><%# Eval("UploadFileName") %></a></EditItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="提交时间" DataField="UploadTime" ReadOnly="true" />
            <asp:BoundField HeaderText="提交次数" DataField="UploadTimes" ReadOnly="true" />
            <asp:TemplateField HeaderText="评阅文件">
                <EditItemTemplate>
                    <a href='<%# ResolveUrl(GetMarkFile(Convert.ToInt32(Eval("JobID")), Convert.ToString(Eval("MarkFileName")))) %>' target="_blank"><%# Eval("MarkFileName") %></a>
                    <asp:FileUpload ID="FileUploadMarkFileName" runat="server" /> <asp:Label ID="LabelMarkFileMessage" runat="server" />
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="成绩等级">
                <EditItemTemplate>
                    <asp:DropDownList ID="DropDownListOpRecords" runat="server" DataSourceID="ObjectDataSourceOperatingRecords" DataTextField="RecordsName" DataValueField="RecordsCode" />
                    <asp:ObjectDataSource ID="ObjectDataSourceOperatingRecords" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.OperatingRecordsLogic" SelectMethod="GetAll" />
                </EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="成绩"><EditItemTemplate><asp:TextBox ID="TextBoxScore" runat="server" Text='<%# Bind("Score") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="评语"><EditItemTemplate><asp:TextBox ID="TextBoxEvaluation" runat="server" TextMode="MultiLine" Text='<%# Bind("Evaluation") %>' /></EditItemTemplate></asp:TemplateField>
            <asp:CommandField ShowEditButton="true" EditText="评阅" UpdateText="提交评阅" ShowCancelButton="false" />
        </Fields>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_r_StudentJobRecordLogic"
        DataObjectTypeName="TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_r_StudentJobRecord" SelectMethod="GetById" UpdateMethod="Mark"
        OnUpdating="ObjectDataSourceTb_r_StudentJobRecord_Updating" OnUpdated="ObjectDataSourceTb_r_StudentJobRecord_Updated">
        <SelectParameters><asp:QueryStringParameter Name="studentJobID" QueryStringField="StudentJobID" Type="Int32" /></SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
