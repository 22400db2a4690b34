<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Function_URL_View" %>
<%@ Register Src="~/Admin/Controls/TreeNavigationTool.ascx" TagName="TreeNavigationTool" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>功能页面</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:TreeNavigationTool ID="TreeNavigationTool1" runat="server" QueryKey="groupid" UrlFormat="~/Admin/FunctionGroup/Default.aspx?groupid={0}" />
        &gt; <asp:HyperLink ID="lkFunction" runat="server" /> &gt; <%= Operator %>页面
        <asp:DetailsView ID="dvRole" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceSite_Role" DataKeyNames="PageID">
            <Fields>
                <asp:BoundField DataField="PageURL" HeaderText="页面地址" />
                <asp:BoundField DataField="Description" HeaderText="描述" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# Convert.ToInt32(Eval("Status")) == 1 ? "启用" : "禁用" %></ItemTemplate>
                    <EditItemTemplate>
                        <asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("Status") %>'>
                            <asp:ListItem Value="1" Text="启用" />
                            <asp:ListItem Value="0" Text="禁用" />
                        </asp:RadioButtonList>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="1" Text="启用" Selected="True" />
                            <asp:ListItem Value="0" Text="禁用" />
                        </asp:RadioButtonList>
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="功能主页面">
                    <ItemTemplate><%# Convert.ToInt32(Eval("IsMainPage")) == 1 ? "是" : "否" %></ItemTemplate>
                    <EditItemTemplate>
                        <asp:RadioButtonList ID="rbtnlistIsMainPage" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Eval("IsMainPage") %>'>
                            <asp:ListItem Value="1" Text="是" />
                            <asp:ListItem Value="0" Text="否" />
                        </asp:RadioButtonList>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:RadioButtonList ID="rbtnlistIsMainPage" runat="server" RepeatDirection="Horizontal">
                            <asp:ListItem Value="1" Text="是" />
                            <asp:ListItem Value="0" Text="否" Selected="True" />
                        </asp:RadioButtonList>
                    </InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" Text="确定删除该页面吗？" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" Text="保存" Visible="false" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" Text="添加" Visible="false" />
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" Text="添加" Visible="false" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" Text="删除" Visible="false" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="添加" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" Text="保存" Visible="false" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" Text="删除" Visible="false" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceSite_Role" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Security.PageUrlLogic"
            DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Security.PageUrl" SelectMethod="GetPageUrlByID" InsertMethod="Save" UpdateMethod="Save" DeleteMethod="Remove"
            OnInserting="ObjectDataSourceSite_Role_Inserting" OnInserted="ObjectDataSourceSite_Role_Saved"
            OnUpdating="ObjectDataSourceSite_Role_Saving" OnUpdated="ObjectDataSourceSite_Role_Saved"
            OnDeleting="ObjectDataSourceSite_Role_Deleting" OnDeleted="ObjectDataSourceSite_Role_Saved">
            <SelectParameters>
                <asp:QueryStringParameter Name="pageID" QueryStringField="id" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
