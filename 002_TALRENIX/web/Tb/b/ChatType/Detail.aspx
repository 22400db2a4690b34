<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_ChatType_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>聊天方式</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_b_ChatType" runat="server" DataSourceID="ObjectDataSourceTb_b_ChatType" DataKeyNames="ChatTypeCode" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField HeaderText="编码">
                    <ItemTemplate><%# Eval("ChatTypeCode") %></ItemTemplate>
                    <EditItemTemplate><%# Eval("ChatTypeCode") %></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxChatTypeCode" runat="server" Text='<%# Bind("ChatTypeCode") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="名称">
                    <ItemTemplate><%# Eval("ChatTypeName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxChatTypeName" runat="server" Text='<%# Bind("ChatTypeName") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxChatTypeName" runat="server" Text='<%# Bind("ChatTypeName") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="备注">
                    <ItemTemplate><%# Eval("Remark") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxRemark" runat="server" Text='<%# Bind("Remark") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxRemark" runat="server" Text='<%# Bind("Remark") %>' /></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><%# (int)Eval("Status") == 1 ? "启用" : "停用" %></ItemTemplate>
                    <EditItemTemplate><asp:RadioButtonList ID="RadioButtonListStatus" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Status") %>'><asp:ListItem Value="1">启用</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:RadioButtonList></EditItemTemplate>
                    <InsertItemTemplate><asp:RadioButtonList ID="RadioButtonListStatus" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("Status") %>'><asp:ListItem Value="1" Selected="True">启用</asp:ListItem><asp:ListItem Value="0">停用</asp:ListItem></asp:RadioButtonList></InsertItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" />
                        <a href="Default.aspx">返回</a>
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" />
                        <a href="Default.aspx">返回</a>
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Label ID="LabelDeleteWarning" runat="server" Visible="false" ForeColor="Red" Text="确定要删除吗？" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" CommandName="Insert" Text="增加" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" CommandName="Update" Text="保存" />
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" CommandName="Delete" Text="删除" />
                        <a href="Default.aspx">返回</a>
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_b_ChatType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Chat.Tb_b_ChatTypeLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Chat.Tb_b_ChatType"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnInserted="ObjectDataSourceTb_b_ChatType_Inserted" OnUpdated="ObjectDataSourceTb_b_ChatType_Updated" OnDeleted="ObjectDataSourceTb_b_ChatType_Deleted">
            <SelectParameters>
                <asp:QueryStringParameter Name="chatTypeCode" QueryStringField="ChatTypeCode" Type="String" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
