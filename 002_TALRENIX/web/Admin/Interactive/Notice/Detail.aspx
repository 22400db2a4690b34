<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_Notice_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <asp:DetailsView ID="DetailsViewMessage" runat="server" AutoGenerateRows="false" DataSourceID="ObjectDataSourceMessage" DataKeyNames="MessageID,SenderID,ReceiverID,MessageType,SendTime,Status">
            <Fields>
                <asp:TemplateField HeaderText="编号">
                    <ItemTemplate><%# Eval("MessageID") %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="MessageTitle" HeaderText="标题" />
                <asp:BoundField DataField="MessageContent" HeaderText="内容" />
                <asp:TemplateField HeaderText="发布时间">
                    <ItemTemplate><%# Eval("SendTime") %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="过期时间">
                    <ItemTemplate><%# Eval("ExpireTime") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxExpireTime" runat="server" Text='<%# Bind("ExpireTime") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxExpireTime" runat="server" Text='<%# Bind("ExpireTime") %>' /></InsertItemTemplate>
                </asp:TemplateField>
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
        <asp:ObjectDataSource ID="ObjectDataSourceMessage" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Interactive.MessageLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Interactive.Message"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnUpdated="ObjectDataSourceMessage_Updated" OnInserted="ObjectDataSourceMessage_Inserted" OnDeleted="ObjectDataSourceMessage_Deleted" OnInserting="ObjectDataSourceMessage_Inserting">
            <SelectParameters>
                <asp:QueryStringParameter Name="messageID" QueryStringField="ID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
