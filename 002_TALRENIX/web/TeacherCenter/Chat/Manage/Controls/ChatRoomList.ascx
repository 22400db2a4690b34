<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Chat_Manage_Controls_ChatRoomList" %>
<asp:GridView ID="GridViewTb_e_ChatPlan" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewTb_e_ChatPlan_RowDataBound">
    <Columns>
        <asp:BoundField HeaderText="答疑主题" DataField="ChatTitle" />
        <asp:BoundField HeaderText="开始时间" DataField="BeginTime" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="hlEnter" runat="server" NavigateUrl='<%# "~/Chat/EnterChat.aspx?ChatPlanID=" + Eval("ChatPlanID") %>' Target="_blank" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
