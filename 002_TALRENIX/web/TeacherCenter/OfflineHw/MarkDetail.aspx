<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_MarkDetail" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" OnItemUpdating="DetailsViewTb_r_StudentJobRecord_ItemUpdating" OnDataBound="DetailsViewTb_r_StudentJobRecord_DataBound" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:DropDownList ID="DropDownListOpRecords" runat="server" />
                    <asp:FileUpload ID="FileUploadMarkFileName" runat="server" />
                    <asp:Label ID="LabelMarkFileMessage" runat="server" />
                    <asp:TextBox ID="TextBoxScore" runat="server" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:DropDownList ID="DropDownListOpRecords" runat="server" />
                    <asp:FileUpload ID="FileUploadMarkFileName" runat="server" />
                    <asp:Label ID="LabelMarkFileMessage" runat="server" />
                    <asp:TextBox ID="TextBoxScore" runat="server" />
                </EditItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" OnUpdated="ObjectDataSourceTb_r_StudentJobRecord_Updated" OnUpdating="ObjectDataSourceTb_r_StudentJobRecord_Updating" />
</asp:Content>
