<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_MallManage_Mall_r_PointsRuleDetail" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>积分策略明细</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            状态：<asp:DropDownList ID="ddlStatus" runat="server">
                <asp:ListItem Value="1" Text="启用" />
                <asp:ListItem Value="0" Text="停用" />
            </asp:DropDownList>
            <asp:Button ID="btnSelect" runat="server" Text="查询" OnClick="btnSelect_Click" />
            <a href="Mall_r_PointsRuleDetailEdit.aspx" target="_blank">新增积分策略明细</a>
        </p>
        <asp:GridView ID="gvPointsRuleDetail" runat="server" OnRowCommand="gvPointsRuleDetail_RowCommand">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='Mall_r_PointsRuleDetailEdit.aspx?RuleID=<%# Eval("RuleID") %>' target="_blank">修改</a>
                        <asp:LinkButton ID="lbStart" runat="server" CommandName="up" CommandArgument='<%# Eval("RuleID") + "," + (Convert.ToInt32(Eval("Status")) == 1 ? 0 : 1) %>' Text='<%# Convert.ToInt32(Eval("Status")) == 1 ? "停用" : "启用" %>' />
                        <asp:LinkButton ID="lbDel" runat="server" Text="删除" CommandName="del" CommandArgument='<%# Eval("RuleID") %>' OnClientClick="return confirm('确认要删除？');" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
