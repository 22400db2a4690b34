<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentExpensesInfo" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    费用类型：<asp:DropDownList ID="ddlExpensesType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlExpensesType_SelectedIndexChanged">
        <asp:ListItem Value="1" Text="学费" />
        <asp:ListItem Value="2" Text="考试费" />
        <asp:ListItem Value="3" Text="教材费" />
        <asp:ListItem Value="4" Text="入学考试费" />
        <asp:ListItem Value="5" Text="杂费" />
    </asp:DropDownList>
    <asp:GridView ID="GridViewExpenses" runat="server" AutoGenerateColumns="false" EmptyDataText="没有费用记录">
        <Columns>
            <asp:BoundField HeaderText="日期" DataField="OperateDate" />
            <asp:BoundField HeaderText="项目" DataField="SubjectName" />
            <asp:BoundField HeaderText="缴费" DataField="pay" />
            <asp:BoundField HeaderText="退回" DataField="withdraw" />
            <asp:BoundField HeaderText="扣费" DataField="subtract" />
            <asp:BoundField HeaderText="退费" DataField="refundment" />
        </Columns>
    </asp:GridView>
    <asp:FormView ID="FormViewBalance" runat="server">
        <ItemTemplate>
            缴费合计：<%# Eval("totalpay") %> 退回合计：<%# Eval("totalwithdraw") %> 扣费合计：<%# Eval("totalsubtract") %>
            退费合计：<%# Eval("totalrefundment") %> 余额：<%# Eval("endbalance") %>
        </ItemTemplate>
    </asp:FormView>
</asp:Content>
