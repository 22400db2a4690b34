<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_ViewFunctionType" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>功能分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="FunctionTypeEdit.aspx" target="_blank">增加</a>
        <asp:Button ID="btnRefresh" runat="server" Text="刷新" OnClick="btnRefresh_Click" />
        <asp:GridView ID="GridView1" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='FunctionTypeEdit.aspx?FunctionTypeID=<%# Eval("FunctionTypeID") %>' target="_blank">修改</a>
                        <a href='FunctionTypeAppoint.aspx?FunctionTypeID=<%# Eval("FunctionTypeID") %>' target="_blank">关联操作</a>
                        <asp:LinkButton ID="btnDelete" runat="server" Text="删除" CommandArgument='<%# Eval("FunctionTypeID") %>' OnClick="btnDelete_Click" OnClientClick="return confirm('确认要删除？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
