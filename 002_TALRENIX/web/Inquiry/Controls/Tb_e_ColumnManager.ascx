<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_ColumnManager" %>
<asp:GridView ID="GridViewTb_e_Column" runat="server" OnRowCommand="GridViewTb_e_Column_RowCommand" />
<asp:DetailsView ID="DetailsViewTb_e_Column" runat="server" AutoGenerateRows="false">
    <Fields>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxColumnName" runat="server" />
                <asp:TextBox ID="TextBoxColumnNo" runat="server" />
            </ItemTemplate>
            <EditItemTemplate>
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxColumnName" runat="server" />
                <asp:TextBox ID="TextBoxColumnNo" runat="server" />
            </EditItemTemplate>
            <InsertItemTemplate>
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxColumnName" runat="server" />
                <asp:TextBox ID="TextBoxColumnNo" runat="server" />
            </InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<div id="divDetail" runat="server"></div>
<div id="divList" runat="server"></div>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Column" runat="server" OnSelecting="ObjectDataSourceTb_e_Column_Selecting" OnUpdated="ObjectDataSourceTb_e_Column_Updated" OnInserted="ObjectDataSourceTb_e_Column_Inserted" OnDeleted="ObjectDataSourceTb_e_Column_Deleted" />
<asp:GridView ID="GridViewCmsCategory" runat="server" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <PagerTemplate>
        <asp:TextBox ID="PageGoIndexTb_e_Column" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:ImageButton ID="ImageButtonAdd" runat="server" OnClick="ImageButtonAdd_Click" />
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_ColumnDetail" runat="server" OnSelecting="ObjectDataSourceTb_e_ColumnDetail_Selecting" OnInserting="ObjectDataSourceTb_e_ColumnDetail_Inserting" OnUpdating="ObjectDataSourceTb_e_ColumnDetail_Updating" />
