<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_InteractiveTemplate_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>好友动态模板</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <asp:DetailsView ID="DetailsViewInteractiveTemplate" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceInteractiveTemplate" DataKeyNames="TemplateID">
            <Fields>
                <asp:BoundField DataField="TemplateName" HeaderText="名称" />
                <asp:BoundField DataField="TemplateContent" HeaderText="内容" />
                <asp:BoundField DataField="TemplateIcon" HeaderText="图标" />
                <asp:BoundField DataField="AllowConfig" HeaderText="允许设置" />
                <asp:BoundField DataField="Sort" HeaderText="排序" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" Text="确认删除此记录？" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" Visible="false" CommandName="Delete" Text="删除" />
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Button ID="ButtonUpdateOk" runat="server" Visible="false" CommandName="Update" Text="保存" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="ButtonInsertOk" runat="server" Visible="false" CommandName="Insert" Text="保存" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <a href="Default.aspx">返回</a>
        <asp:ObjectDataSource ID="ObjectDataSourceInteractiveTemplate" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Interactive.InteractiveTemplateLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Interactive.InteractiveTemplate"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnUpdated="ObjectDataSourceInteractiveTemplate_Updated" OnInserted="ObjectDataSourceInteractiveTemplate_Inserted" OnDeleted="ObjectDataSourceInteractiveTemplate_Deleted">
            <SelectParameters>
                <asp:QueryStringParameter Name="templateID" QueryStringField="ID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
