<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_ViewOperationType" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>操作类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            功能分类：<asp:DropDownList ID="ddlFunctionType" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
            <asp:HyperLink ID="lkAdd" runat="server" Text="增加" Target="_blank" />
        </p>
        <asp:GridView ID="gvw_Message" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='OperationTypeEdit.aspx?OperationType=<%# Eval("OperationType") %>' target="_blank">修改</a>
                        <asp:LinkButton ID="btnDelete" runat="server" Text="取消关联" CommandArgument='<%# Eval("OperationType") %>' OnClick="btnDelete_Click" OnClientClick="return confirm('确认要取消关联？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
