<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_GroupType_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>圈子类别</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <asp:DetailsView ID="DetailsViewGroupType" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceGroupType" DataKeyNames="GroupTypeID">
            <Fields>
                <asp:TemplateField HeaderText="编号">
                    <ItemTemplate><%# Eval("GroupTypeID") %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="GroupTypeName" HeaderText="名称" />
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
        <asp:ObjectDataSource ID="ObjectDataSourceGroupType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Interactive.GroupTypeLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Interactive.GroupType"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnUpdated="ObjectDataSourceGroupType_Updated" OnInserted="ObjectDataSourceGroupType_Inserted" OnDeleted="ObjectDataSourceGroupType_Deleted">
            <SelectParameters>
                <asp:QueryStringParameter Name="groupTypeID" QueryStringField="ID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
