<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_TitleManager" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_OptionManager.ascx" TagName="Tb_e_OptionManager" TagPrefix="uc1" %>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Title" runat="server" OnSelecting="ObjectDataSourceTb_e_Title_Selecting" OnUpdated="ObjectDataSourceTb_e_Title_Updated" OnInserted="ObjectDataSourceTb_e_Title_Inserted" OnDeleted="ObjectDataSourceTb_e_Title_Deleted" />
<div id="divList" runat="server"></div>
<asp:GridView ID="GridViewTb_e_Title" runat="server" OnRowDataBound="GridViewTb_e_Title_RowDataBound" OnRowCommand="GridViewTb_e_Title_RowCommand" />
<asp:DropDownList ID="ddlTitleType" runat="server" />
<asp:Button ID="ImageButtonAdd" runat="server" OnClick="ImageButtonAdd_Click" />
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_TitleDetail" runat="server" OnSelecting="ObjectDataSourceTb_e_TitleDetail_Selecting" OnInserting="ObjectDataSourceTb_e_TitleDetail_Inserting" OnUpdating="ObjectDataSourceTb_e_TitleDetail_Updating" />
<div id="divDetail" runat="server"></div>
<asp:DetailsView ID="DetailsViewTb_e_Title" runat="server" AutoGenerateRows="false">
    <Fields>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <uc1:Tb_e_OptionManager ID="OptionManager" runat="server" />
                <asp:TextBox ID="TextBoxTitleNo" runat="server" />
                <asp:Label ID="LabelTitleTypeID" runat="server" />
                <asp:Label ID="LabelTitleTypeName" runat="server" />
            </ItemTemplate>
            <EditItemTemplate>
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <uc1:Tb_e_OptionManager ID="OptionManager" runat="server" />
                <asp:TextBox ID="TextBoxTitleNo" runat="server" />
                <asp:Label ID="LabelTitleTypeID" runat="server" />
                <asp:Label ID="LabelTitleTypeName" runat="server" />
            </EditItemTemplate>
            <InsertItemTemplate>
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <uc1:Tb_e_OptionManager ID="OptionManager" runat="server" />
                <asp:TextBox ID="TextBoxTitleNo" runat="server" />
                <asp:Label ID="LabelTitleTypeID" runat="server" />
                <asp:Label ID="LabelTitleTypeName" runat="server" />
            </InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:GridView ID="GridViewCmsCategory" runat="server" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <PagerTemplate>
        <asp:TextBox ID="PageGoIndexTb_e_Column" runat="server" />
    </PagerTemplate>
</asp:GridView>
