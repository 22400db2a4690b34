<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Detail" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsViewTb_e_OffLineJob" runat="server" OnItemInserting="DetailsViewTb_e_OffLineJob_ItemInserting" OnItemUpdating="DetailsViewTb_e_OffLineJob_ItemUpdating" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" />
                    <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                    <asp:TextBox ID="TextBoxEndDate" runat="server" />
                    <asp:FileUpload ID="FileUploadJobFileName" runat="server" />
                    <asp:Panel ID="PanelMessage" runat="server" />
                    <asp:Label ID="LabelCourseName" runat="server" />
                    <asp:TextBox ID="TextBoxJobName" runat="server" />
                    <asp:TextBox ID="TextBoxMessageTitle" runat="server" />
                    <asp:TextBox ID="TextBoxMessage" runat="server" />
                    <asp:Panel ID="PanelSms" runat="server" />
                    <asp:TextBox ID="TextBoxSms" runat="server" />
                    <asp:Panel ID="PanelEmail" runat="server" />
                    <asp:TextBox ID="TextBoxEmailTitle" runat="server" />
                    <asp:TextBox ID="TextBoxEmail" runat="server" />
                    <asp:Label ID="LabelJobFileMessage" runat="server" />
                    <asp:CheckBox ID="CheckBoxStatus" runat="server" />
                    <asp:CheckBox ID="CheckBoxEvaluatedSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxPlatformSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsMessage" runat="server" OnCheckedChanged="CheckBoxIsMessage_CheckedChanged" AutoPostBack="true" />
                    <asp:CheckBox ID="CheckBoxIsSms" runat="server" OnCheckedChanged="CheckBoxIsSms_CheckedChanged" AutoPostBack="true" />
                    <asp:CheckBox ID="CheckBoxIsEmail" runat="server" OnCheckedChanged="CheckBoxIsEmail_CheckedChanged" AutoPostBack="true" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" />
                    <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                    <asp:TextBox ID="TextBoxEndDate" runat="server" />
                    <asp:FileUpload ID="FileUploadJobFileName" runat="server" />
                    <asp:Panel ID="PanelMessage" runat="server" />
                    <asp:Label ID="LabelCourseName" runat="server" />
                    <asp:TextBox ID="TextBoxJobName" runat="server" />
                    <asp:TextBox ID="TextBoxMessageTitle" runat="server" />
                    <asp:TextBox ID="TextBoxMessage" runat="server" />
                    <asp:Panel ID="PanelSms" runat="server" />
                    <asp:TextBox ID="TextBoxSms" runat="server" />
                    <asp:Panel ID="PanelEmail" runat="server" />
                    <asp:TextBox ID="TextBoxEmailTitle" runat="server" />
                    <asp:TextBox ID="TextBoxEmail" runat="server" />
                    <asp:Label ID="LabelJobFileMessage" runat="server" />
                    <asp:CheckBox ID="CheckBoxStatus" runat="server" />
                    <asp:CheckBox ID="CheckBoxEvaluatedSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxPlatformSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsMessage" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsSms" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsEmail" runat="server" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" />
                    <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                    <asp:TextBox ID="TextBoxEndDate" runat="server" />
                    <asp:FileUpload ID="FileUploadJobFileName" runat="server" />
                    <asp:Panel ID="PanelMessage" runat="server" />
                    <asp:Label ID="LabelCourseName" runat="server" />
                    <asp:TextBox ID="TextBoxJobName" runat="server" />
                    <asp:TextBox ID="TextBoxMessageTitle" runat="server" />
                    <asp:TextBox ID="TextBoxMessage" runat="server" />
                    <asp:Panel ID="PanelSms" runat="server" />
                    <asp:TextBox ID="TextBoxSms" runat="server" />
                    <asp:Panel ID="PanelEmail" runat="server" />
                    <asp:TextBox ID="TextBoxEmailTitle" runat="server" />
                    <asp:TextBox ID="TextBoxEmail" runat="server" />
                    <asp:Label ID="LabelJobFileMessage" runat="server" />
                    <asp:CheckBox ID="CheckBoxStatus" runat="server" />
                    <asp:CheckBox ID="CheckBoxEvaluatedSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxPlatformSubmit" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsMessage" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsSms" runat="server" />
                    <asp:CheckBox ID="CheckBoxIsEmail" runat="server" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceTb_e_OffLineJob" runat="server" OnSelected="ObjectDataSourceTb_e_OffLineJob_Selected" OnUpdated="ObjectDataSourceTb_e_OffLineJob_Updated" OnInserted="ObjectDataSourceTb_e_OffLineJob_Inserted" OnDeleted="ObjectDataSourceTb_e_OffLineJob_Deleted" OnInserting="ObjectDataSourceTb_e_OffLineJob_Inserting" OnUpdating="ObjectDataSourceTb_e_OffLineJob_Updating" />
    <asp:Button ID="ButtonClose" runat="server" OnClick="ButtonClose_Click" />
</asp:Content>
