<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Chat_ChatRoomList" %>
<asp:GridView ID="GridViewTb_e_ChatPlan" runat="server" OnRowDataBound="GridViewTb_e_ChatPlan_RowDataBound" OnRowCommand="GridViewTb_e_ChatPlan_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Button ID="btnBooking" runat="server" />
                <asp:Button ID="btnCancleBooking" runat="server" />
                <asp:HyperLink ID="hlEnter" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
