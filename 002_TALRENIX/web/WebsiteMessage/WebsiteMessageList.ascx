<%@ Control Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_WebsiteMessageList" %>
<asp:GridView ID="gwMessage" runat="server" AutoGenerateColumns="false" OnRowDataBound="gwMessage_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="标题">
            <ItemTemplate><asp:HyperLink ID="HyperLinkMessage" runat="server" Text='<%# Eval("Title") %>' NavigateUrl='<%# GetMessageUrl(Eval("ReceiveMessageID").ToString(), Eval("MessageID").ToString()) %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="发送人" DataField="SendUserName" />
        <asp:BoundField HeaderText="时间" DataField="CreateTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HtmlEncode="false" />
        <asp:BoundField HeaderText="状态" DataField="State" />
    </Columns>
</asp:GridView>
