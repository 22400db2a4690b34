<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Controls_CourseChatBooking" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gvChatPlan" runat="server" AutoGenerateColumns="false" DataKeyNames="ChatPlanID">
    <Columns>
        <asp:BoundField DataField="ChatTitle" HeaderText="标题" />
        <asp:BoundField DataField="BeginTime" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
        <asp:BoundField DataField="ChatSpan" HeaderText="时长（分钟）" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <a href='<%# GetPlanUrl(ViewUrl, Eval("ChatPlanID")) %>'>查看</a>
                <a href='<%# GetPlanUrl(EditUrl, Eval("ChatPlanID")) %>'>修改</a>
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
