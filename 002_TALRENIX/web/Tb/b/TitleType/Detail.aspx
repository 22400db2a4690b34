<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_TitleType_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>题目类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_b_TitleType" runat="server" DataSourceID="ObjectDataSourceTb_b_TitleType" DataKeyNames="TitleTypeID" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField HeaderText="名称">
                    <ItemTemplate><%# Eval("TitleTypeName") %></ItemTemplate>
                    <EditItemTemplate><asp:TextBox ID="TextBoxTitleTypeName" runat="server" Text='<%# Bind("TitleTypeName") %>' /></EditItemTemplate>
                    <InsertItemTemplate><asp:TextBox ID="TextBoxTitleTypeName" runat="server" Text='<%# Bind("TitleTypeName") %>' /></InsertItemTemplate>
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
        <asp:ObjectDataSource ID="ObjectDataSourceTb_b_TitleType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_b_TitleTypeLogic" DataObjectTypeName="TALRENIX.LMS.BusinessEntities.Inquiry.Tb_b_TitleType"
            SelectMethod="GetById" InsertMethod="Add" UpdateMethod="Save" DeleteMethod="Remove"
            OnInserted="ObjectDataSourceTb_b_TitleType_Inserted" OnUpdated="ObjectDataSourceTb_b_TitleType_Updated" OnDeleted="ObjectDataSourceTb_b_TitleType_Deleted">
            <SelectParameters>
                <asp:QueryStringParameter Name="titleTypeID" QueryStringField="TitleTypeID" Type="Int32" DefaultValue="0" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
