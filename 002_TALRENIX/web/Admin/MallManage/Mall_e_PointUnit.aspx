<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_e_PointUnit" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分单位</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Mall_e_PointUnitEdit.aspx" target="_blank">新增积分单位</a>
        <asp:GridView ID="gvPointUnit" runat="server" AutoGenerateColumns="false" OnRowCommand="gvPointUnit_RowCommand">
            <Columns>
                <asp:BoundField DataField="PointUnitCode" HeaderText="代码" />
                <asp:BoundField DataField="PointUnitName" HeaderText="名称" />
                <asp:BoundField DataField="Remark" HeaderText="备注" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='Mall_e_PointUnitEdit.aspx?PointUnitCode=<%# Eval("PointUnitCode") %>' target="_blank">修改</a>
                        <asp:LinkButton ID="lbDel" runat="server" Text="删除" CommandName="Del" CommandArgument='<%# Eval("PointUnitCode") %>' OnClientClick="return confirm('确认要删除？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
