<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_ColumnManager" %>
<div id="divList" runat="server">
    <asp:Button ID="ImageButtonAdd" runat="server" Text="增加问卷分类" OnClick="ImageButtonAdd_Click" />
    <asp:GridView ID="GridViewTb_e_Column" runat="server" DataSourceID="ObjectDataSourceTb_e_Column" DataKeyNames="ColumnID" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowCommand="GridViewTb_e_Column_RowCommand" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
        <Columns>
            <asp:BoundField HeaderText="序号" DataField="ColumnNo" />
            <asp:BoundField HeaderText="分类名称" DataField="ColumnName" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButtonView" runat="server" CommandName="View" CommandArgument='<%# Eval("ColumnID") %>' Text="查看" />
                    <asp:LinkButton ID="LinkButtonModify" runat="server" CommandName="Modify" CommandArgument='<%# Eval("ColumnID") %>' Text="修改" />
                    <asp:LinkButton ID="LinkButtonRemove" runat="server" CommandName="Remove" CommandArgument='<%# Eval("ColumnID") %>' Text="删除" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
        <PagerTemplate>
            <asp:LinkButton ID="LinkButtonPrev" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
            <asp:LinkButton ID="LinkButtonNext" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
            <asp:TextBox ID="PageGoIndexTb_e_Column" runat="server" Columns="3" />
            <asp:LinkButton ID="LinkButtonGo" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
        </PagerTemplate>
    </asp:GridView>
</div>
<div id="divDetail" runat="server">
    <asp:DetailsView ID="DetailsViewTb_e_Column" runat="server" DataSourceID="ObjectDataSourceTb_e_ColumnDetail" DataKeyNames="ColumnID" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="分类名称">
                <ItemTemplate><%# Eval("ColumnName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxColumnName" runat="server" Text='<%# Bind("ColumnName") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxColumnName" runat="server" Text='<%# Bind("ColumnName") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="序号">
                <ItemTemplate><%# Eval("ColumnNo") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxColumnNo" runat="server" Text='<%# Bind("ColumnNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxColumnNo" runat="server" Text='<%# Bind("ColumnNo") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                </ItemTemplate>
                <EditItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                    <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                    <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                    <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" CausesValidation="false" />
                </InsertItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
</div>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Column" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_ColumnLogic" SelectMethod="GetPagedList" OnSelecting="ObjectDataSourceTb_e_Column_Selecting">
    <SelectParameters>
        <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
        <asp:Parameter Name="sortExpression" Type="String" />
        <asp:Parameter Name="criteria" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_ColumnDetail" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_ColumnLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Inquiry.Tb_e_Column"
    SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
    OnSelecting="ObjectDataSourceTb_e_ColumnDetail_Selecting" OnInserting="ObjectDataSourceTb_e_ColumnDetail_Inserting" OnUpdating="ObjectDataSourceTb_e_ColumnDetail_Updating"
    OnInserted="ObjectDataSourceTb_e_Column_Inserted" OnUpdated="ObjectDataSourceTb_e_Column_Updated" OnDeleted="ObjectDataSourceTb_e_Column_Deleted">
    <SelectParameters>
        <asp:Parameter Name="ColumnID" Type="Int32" />
    </SelectParameters>
</asp:ObjectDataSource>
