<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_Tb_e_TitleManager" %>
<%@ Register Src="~/Inquiry/Controls/Tb_e_OptionManager.ascx" TagName="Tb_e_OptionManager" TagPrefix="uc1" %>
<div id="divList" runat="server">
    题型：<asp:DropDownList ID="ddlTitleType" runat="server" />
    <asp:Button ID="ImageButtonAdd" runat="server" Text="增加题目" OnClick="ImageButtonAdd_Click" />
    <asp:GridView ID="GridViewTb_e_Title" runat="server" DataSourceID="ObjectDataSourceTb_e_Title" DataKeyNames="TitleID" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowCommand="GridViewTb_e_Title_RowCommand" OnRowDataBound="GridViewTb_e_Title_RowDataBound" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
        <Columns>
            <asp:BoundField HeaderText="序号" DataField="TitleNo" />
            <asp:BoundField HeaderText="题目" DataField="TitleName" />
            <asp:BoundField HeaderText="题型" DataField="TitleTypeID" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:LinkButton ID="LinkButtonView" runat="server" CommandName="View" CommandArgument='<%# Eval("TitleID") %>' Text="查看" />
                    <asp:LinkButton ID="LinkButtonModify" runat="server" CommandName="Modify" CommandArgument='<%# Eval("TitleID") %>' Text="修改" />
                    <asp:LinkButton ID="LinkButtonRemove" runat="server" CommandName="Remove" CommandArgument='<%# Eval("TitleID") %>' Text="删除" />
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
    <asp:DetailsView ID="DetailsViewTb_e_Title" runat="server" DataSourceID="ObjectDataSourceTb_e_TitleDetail" DataKeyNames="TitleID" AutoGenerateRows="false">
        <Fields>
            <asp:TemplateField HeaderText="题型">
                <ItemTemplate><asp:Label ID="LabelTitleTypeName" runat="server" Text='<%# GetTitleTypeName((int)Eval("TitleTypeID")) %>' /></ItemTemplate>
                <EditItemTemplate>
                    <asp:Label ID="LabelTitleTypeName" runat="server" />
                    <asp:Label ID="LabelTitleTypeID" runat="server" Style="display:none" Text='<%# Bind("TitleTypeID") %>' />
                    <asp:HiddenField ID="HiddenFieldScopeType" runat="server" Value='<%# Bind("ScopeType") %>' />
                    <asp:HiddenField ID="HiddenFieldCreateTime" runat="server" Value='<%# Bind("CreateTime") %>' />
                </EditItemTemplate>
                <InsertItemTemplate>
                    <asp:Label ID="LabelTitleTypeName" runat="server" />
                    <asp:Label ID="LabelTitleTypeID" runat="server" Style="display:none" />
                </InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="题目">
                <ItemTemplate><%# Eval("TitleName") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxTitleName" runat="server" Columns="60" Text='<%# Bind("TitleName") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxTitleName" runat="server" Columns="60" Text='<%# Bind("TitleName") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="序号">
                <ItemTemplate><%# Eval("TitleNo") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="TextBoxTitleNo" runat="server" Columns="5" Text='<%# Bind("TitleNo") %>' /></EditItemTemplate>
                <InsertItemTemplate><asp:TextBox ID="TextBoxTitleNo" runat="server" Columns="5" Text='<%# Bind("TitleNo") %>' /></InsertItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="选项">
                <ItemTemplate><uc1:Tb_e_OptionManager ID="OptionManager" runat="server" /></ItemTemplate>
                <EditItemTemplate><uc1:Tb_e_OptionManager ID="OptionManager" runat="server" /></EditItemTemplate>
                <InsertItemTemplate><uc1:Tb_e_OptionManager ID="OptionManager" runat="server" /></InsertItemTemplate>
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
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_Title" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_TitleLogic" SelectMethod="GetPagedList" OnSelecting="ObjectDataSourceTb_e_Title_Selecting">
    <SelectParameters>
        <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
        <asp:Parameter Name="sortExpression" Type="String" />
        <asp:Parameter Name="criteria" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:ObjectDataSource ID="ObjectDataSourceTb_e_TitleDetail" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_e_TitleLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Inquiry.Tb_e_Title"
    SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
    OnSelecting="ObjectDataSourceTb_e_TitleDetail_Selecting" OnInserting="ObjectDataSourceTb_e_TitleDetail_Inserting" OnUpdating="ObjectDataSourceTb_e_TitleDetail_Updating"
    OnInserted="ObjectDataSourceTb_e_Title_Inserted" OnUpdated="ObjectDataSourceTb_e_Title_Updated" OnDeleted="ObjectDataSourceTb_e_Title_Deleted">
    <SelectParameters>
        <asp:Parameter Name="TitleID" Type="Int32" />
    </SelectParameters>
</asp:ObjectDataSource>
