<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Detail" MasterPageFile="~/MasterPages/MPageTeacherModalDialog.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsViewTb_e_OffLineJob" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceTb_e_OffLineJob"
        DataKeyNames="JobID,CourseID,CreateTime" OnItemInserting="DetailsViewTb_e_OffLineJob_ItemInserting" OnItemUpdating="DetailsViewTb_e_OffLineJob_ItemUpdating">
        <Fields>
            <asp:TemplateField HeaderText="课程">
                <ItemTemplate><asp:Label ID="LabelCourseName" runat="server" Text='<%# GetCourseName(Convert.ToInt32(Eval("CourseID"))) %>' /></ItemTemplate>
                <EditItemTemplate><asp:Label ID="LabelCourseName" runat="server" Text='<%# GetCourseName(Convert.ToInt32(Eval("CourseID"))) %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:Label ID="LabelCourseName" runat="server" Text='<%# GetInsertCourseName() %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="作业名称">
                <ItemTemplate><%# Eval("JobName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxJobName" runat="server" Text='<%# Bind("JobName") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxJobName" runat="server" Text='<%# Bind("JobName") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="作业说明">
                <ItemTemplate><%# Eval("JobDescription") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxJobDescription" runat="server" TextMode="MultiLine" Text='<%# Bind("JobDescription") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxJobDescription" runat="server" TextMode="MultiLine" Text='<%# Bind("JobDescription") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="开始时间">
                <ItemTemplate><%# Eval("BeginDate") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxBeginDate" runat="server" Text='<%# Bind("BeginDate") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxBeginDate" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="结束时间">
                <ItemTemplate><%# Eval("EndDate") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxEndDate" runat="server" Text='<%# Bind("EndDate") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxEndDate" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="作业附件">
                <ItemTemplate><a href='<%# ResolveUrl(GetHomeworkFile(Convert.ToInt32(Eval("JobID")))) %>' target="_blank"><%# Eval("JobFileName") %></a></ItemTemplate>
                <EditItemTemplate><asp:FileUpload ID="FileUploadJobFileName" runat="server" /> <%# Eval("JobFileName") %> <asp:Label ID="LabelJobFileMessage" runat="server" /></EditItemTemplate>
                <InsertItemTemplate><asp:FileUpload ID="FileUploadJobFileName" runat="server" /> <asp:Label ID="LabelJobFileMessage" runat="server" /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="选项">
                <ItemTemplate><%# Convert.ToInt32(Eval("Status")) == 1 ? "启用" : "关闭" %></ItemTemplate>
                <EditItemTemplate>
                    <asp:CheckBox ID="CheckBoxStatus" runat="server" Text="启用" Checked='<%# Convert.ToInt32(Eval("Status")) == 1 %>' />
                    <asp:CheckBox ID="CheckBoxEvaluatedSubmit" runat="server" Text="评阅后可再提交" Checked='<%# Convert.ToInt32(Eval("EvaluatedSubmit")) == 1 %>' />
                    <asp:CheckBox ID="CheckBoxPlatformSubmit" runat="server" Text="平台提交" Checked='<%# Convert.ToInt32(Eval("PlatformSubmit")) == 1 %>' />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:CheckBox ID="CheckBoxStatus" runat="server" Text="启用" Checked="true" />
                    <asp:CheckBox ID="CheckBoxEvaluatedSubmit" runat="server" Text="评阅后可再提交" />
                    <asp:CheckBox ID="CheckBoxPlatformSubmit" runat="server" Text="平台提交" Checked="true" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="通知">
                <ItemTemplate><asp:Label ID="LabelDeleteWarning" runat="server" Text="删除后不能恢复！" Visible="false" /></ItemTemplate>
                <EditItemTemplate>
                    <asp:CheckBox ID="CheckBoxIsMessage" runat="server" Text="站内消息" AutoPostBack="true" OnCheckedChanged="CheckBoxIsMessage_CheckedChanged" />
                    <asp:Panel ID="PanelMessage" runat="server" Visible="false"><asp:TextBox ID="TextBoxMessageTitle" runat="server" Text='<%# Bind("MessageTitle") %>' /><asp:TextBox ID="TextBoxMessage" runat="server" TextMode="MultiLine" Text='<%# Bind("Message") %>' /></asp:Panel>
                    <asp:CheckBox ID="CheckBoxIsSms" runat="server" Text="短信" AutoPostBack="true" OnCheckedChanged="CheckBoxIsSms_CheckedChanged" />
                    <asp:Panel ID="PanelSms" runat="server" Visible="false"><asp:TextBox ID="TextBoxSms" runat="server" TextMode="MultiLine" Text='<%# Bind("Sms") %>' /></asp:Panel>
                    <asp:CheckBox ID="CheckBoxIsEmail" runat="server" Text="邮件" AutoPostBack="true" OnCheckedChanged="CheckBoxIsEmail_CheckedChanged" />
                    <asp:Panel ID="PanelEmail" runat="server" Visible="false"><asp:TextBox ID="TextBoxEmailTitle" runat="server" Text='<%# Bind("EmailTitle") %>' /><asp:TextBox ID="TextBoxEmail" runat="server" TextMode="MultiLine" Text='<%# Bind("Email") %>' /></asp:Panel>
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:CheckBox ID="CheckBoxIsMessage" runat="server" Text="站内消息" AutoPostBack="true" OnCheckedChanged="CheckBoxIsMessage_CheckedChanged" />
                    <asp:Panel ID="PanelMessage" runat="server" Visible="false"><asp:TextBox ID="TextBoxMessageTitle" runat="server" Text='<%# Bind("MessageTitle") %>' /><asp:TextBox ID="TextBoxMessage" runat="server" TextMode="MultiLine" Text='<%# Bind("Message") %>' /></asp:Panel>
                    <asp:CheckBox ID="CheckBoxIsSms" runat="server" Text="短信" AutoPostBack="true" OnCheckedChanged="CheckBoxIsSms_CheckedChanged" />
                    <asp:Panel ID="PanelSms" runat="server" Visible="false"><asp:TextBox ID="TextBoxSms" runat="server" TextMode="MultiLine" Text='<%# Bind("Sms") %>' /></asp:Panel>
                    <asp:CheckBox ID="CheckBoxIsEmail" runat="server" Text="邮件" AutoPostBack="true" OnCheckedChanged="CheckBoxIsEmail_CheckedChanged" />
                    <asp:Panel ID="PanelEmail" runat="server" Visible="false"><asp:TextBox ID="TextBoxEmailTitle" runat="server" Text='<%# Bind("EmailTitle") %>' /><asp:TextBox ID="TextBoxEmail" runat="server" TextMode="MultiLine" Text='<%# Bind("Email") %>' /></asp:Panel>
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
        <FooterTemplate>
            <asp:Button ID="ButtonInsertOk" runat="server" Text="布置" CommandName="Insert" />
            <asp:Button ID="ButtonUpdateOk" runat="server" Text="修改" CommandName="Update" />
            <asp:Button ID="ButtonDeleteOk" runat="server" Text="删除" CommandName="Delete" style="display:none" />
            <asp:Button ID="ButtonClose" runat="server" Text="关闭" OnClick="ButtonClose_Click" />
        </FooterTemplate>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.Tb_e_OffLineJobLogic"
        DataObjectTypeName="TALRENIX.LMS.BusinessEntities.OfflineHw.Tb_e_OffLineJob" SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
        OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected" OnInserting="ObjectDataSourceTb_e_OffLineJob_Inserting" OnInserted="ObjectDataSourceTb_e_OffLineJob_Inserted"
        OnUpdating="ObjectDataSourceTb_e_OffLineJob_Updating" OnUpdated="ObjectDataSourceTb_e_OffLineJob_Updated" OnDeleted="ObjectDataSourceTb_e_OffLineJob_Deleted">
        <SelectParameters><asp:QueryStringParameter Name="jobID" QueryStringField="JobID" Type="Int32" /></SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
