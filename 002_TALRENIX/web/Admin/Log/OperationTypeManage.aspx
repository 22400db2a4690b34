<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_OperationTypeManage" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未关联的操作类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gvw_Message" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='OperationTypeEdit.aspx?OperationType=<%# Eval("OperationType") %>' target="_blank">修改</a>
                        <asp:LinkButton ID="btnDelete" runat="server" Text="删除" CommandArgument='<%# Eval("OperationType") %>' OnClick="btnDelete_Click" OnClientClick="return confirm('确认要删除？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
