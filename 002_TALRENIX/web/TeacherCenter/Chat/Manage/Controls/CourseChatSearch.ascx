<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Chat_Manage_Controls_CourseChatSearch" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="gvChatPlan" runat="server" AutoGenerateColumns="false" DataKeyNames="ChatPlanID">
    <Columns>
        <asp:BoundField DataField="ChatTitle" HeaderText="标题" />
        <asp:BoundField DataField="BeginTime" HeaderText="开始时间" DataFormatString="{0:yyyy-MM-dd HH:mm}" />
        <asp:BoundField DataField="ChatSpan" HeaderText="时长（分钟）" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:HyperLink ID="hlView" runat="server" Text="查看" NavigateUrl='<%# "~/Chat/CourseChatPlanView.aspx?ChatPlanID=" + Eval("ChatPlanID") %>' />
                <asp:HyperLink ID="hlEdit" runat="server" Text="修改" NavigateUrl='<%# "~/TeacherCenter/Chat/Manage/CourseChatPlanEdit.aspx?ChatPlanID=" + Eval("ChatPlanID") %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
