<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_Controls_ResourseForExchange" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<script type="text/javascript">
    function ConfirmSubmit(message, button) {
        if (typeof button == "string") button = document.getElementById(button);
        if (confirm(message)) button.click();
    }
</script>
<asp:GridView ID="gv_Resource" runat="server" AutoGenerateColumns="false" EmptyDataText="没有可兑换的资源" OnRowDeleting="gv_Resource_RowDeleting" OnRowCommand="gv_Resource_RowCommand">
    <Columns>
        <asp:BoundField DataField="ResourceName" HeaderText="资源名称" />
        <asp:BoundField DataField="ExPointsScore" HeaderText="兑换积分" />
        <asp:BoundField DataField="ExchangedCount" HeaderText="兑换次数" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbtnExchange" runat="server" Text="兑换" CommandName="exchange" CommandArgument='<%# Eval("ResourceID") %>' />
                <asp:LinkButton ID="lbtnConfirm" runat="server" CommandName="confirm" CommandArgument='<%# Eval("ResourceID") %>' style="display:none" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
