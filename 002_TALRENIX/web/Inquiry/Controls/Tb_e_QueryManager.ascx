<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_QueryManager" %>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Query" runat="server" OnUpdated="ObjectDataSourceTb_e_Query_Updated" OnInserted="ObjectDataSourceTb_e_Query_Inserted" OnDeleted="ObjectDataSourceTb_e_Query_Deleted" OnInserting="ObjectDataSourceTb_e_Query_Inserting" OnSelecting="ObjectDataSourceTb_e_Query_Selecting" />
<div id="divList" runat="server"></div>
<asp:GridView ID="GridViewTb_e_Query" runat="server" OnRowCommand="GridViewTb_e_Query_RowCommand" OnRowDataBound="GridViewTb_e_Query_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="lkEdit" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Button ID="ImageButtonAdd" runat="server" OnClick="ImageButtonAdd_Click" />
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_QueryDetail" runat="server" OnSelecting="ObjectDataSourceTb_e_QueryDetail_Selecting" />
<div id="divDetail" runat="server"></div>
<asp:DetailsView ID="DetailsViewTb_e_Query" runat="server" AutoGenerateRows="false">
    <Fields>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:RadioButtonList ID="rblIsTitleNoSort" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayColumn" runat="server" />
                <asp:RadioButtonList ID="rblStatus" runat="server" />
                <asp:RadioButtonList ID="rblIsAllSave" runat="server" />
                <asp:RadioButtonList ID="rblIsRepeat" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayResult" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonReturn" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxBeginTime" runat="server" />
                <asp:TextBox ID="TextBoxEndTime" runat="server" />
            </ItemTemplate>
            <EditItemTemplate>
                <asp:RadioButtonList ID="rblIsTitleNoSort" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayColumn" runat="server" />
                <asp:RadioButtonList ID="rblStatus" runat="server" />
                <asp:RadioButtonList ID="rblIsAllSave" runat="server" />
                <asp:RadioButtonList ID="rblIsRepeat" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayResult" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonReturn" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxBeginTime" runat="server" />
                <asp:TextBox ID="TextBoxEndTime" runat="server" />
            </EditItemTemplate>
            <InsertItemTemplate>
                <asp:RadioButtonList ID="rblIsTitleNoSort" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayColumn" runat="server" />
                <asp:RadioButtonList ID="rblStatus" runat="server" />
                <asp:RadioButtonList ID="rblIsAllSave" runat="server" />
                <asp:RadioButtonList ID="rblIsRepeat" runat="server" />
                <asp:RadioButtonList ID="rblIsDisplayResult" runat="server" />
                <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                <asp:Button ID="ImageButtonReturn" runat="server" />
                <asp:Button ID="ImageButtonInsertOk" runat="server" />
                <asp:Label ID="LabelDeleteWarning" runat="server" />
                <asp:TextBox ID="TextBoxBeginTime" runat="server" />
                <asp:TextBox ID="TextBoxEndTime" runat="server" />
            </InsertItemTemplate>
        </asp:TemplateField>
    </Fields>
</asp:DetailsView>
<asp:GridView ID="GridViewCmsCategory" runat="server" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <PagerTemplate>
        <asp:TextBox ID="PageGoIndexTb_e_Query" runat="server" />
    </PagerTemplate>
</asp:GridView>
