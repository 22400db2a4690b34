<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Chat_ChatRoomList" %>
<asp:GridView ID="GridViewTb_e_ChatPlan" runat="server" OnRowDataBound="GridViewTb_e_ChatPlan_RowDataBound" OnRowCommand="GridViewTb_e_ChatPlan_RowCommand" AutoGenerateColumns="false" EmptyDataText="没有交流活动">
    <Columns>
        <asp:BoundField DataField="ChatTitle" HeaderText="活动主题" />
        <asp:BoundField DataField="BeginTime" HeaderText="开始时间" />
        <asp:BoundField DataField="ChatSpan" HeaderText="时长(分钟)" />
        <asp:BoundField DataField="BookEndTime" HeaderText="预约截止" />
        <asp:BoundField DataField="BookingNum" HeaderText="已预约" />
        <asp:BoundField DataField="Capacity" HeaderText="容量" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Button ID="btnBooking" runat="server" Text="预约" CommandName="booking" CommandArgument='<%# Eval("ChatPlanID") %>' />
                <asp:Button ID="btnCancleBooking" runat="server" Text="取消预约" CommandName="cancelbooking" CommandArgument='<%# Eval("ChatPlanID") %>' />
                <asp:HyperLink ID="hlEnter" runat="server" Text="进入" NavigateUrl='<%# "~/Chat/EnterChat.aspx?ChatPlanID=" + Eval("ChatPlanID") %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
