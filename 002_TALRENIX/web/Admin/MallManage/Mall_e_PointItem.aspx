<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_e_PointItem" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分项目</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Mall_e_PointItemEdit.aspx" target="_blank">新增积分项目</a>
        <asp:GridView ID="gvPointItem" runat="server" AutoGenerateColumns="false" OnRowCommand="gvPointItem_RowCommand">
            <Columns>
                <asp:BoundField DataField="PointItemCode" HeaderText="代码" />
                <asp:BoundField DataField="PointItemName" HeaderText="名称" />
                <asp:BoundField DataField="CommandFunc" HeaderText="命令" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='Mall_e_PointItemEdit.aspx?PointItemId=<%# Eval("PointItemID") %>' target="_blank">修改</a>
                        <asp:LinkButton ID="lbDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("PointItemID") %>' OnClientClick="return confirm('确认要删除？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
