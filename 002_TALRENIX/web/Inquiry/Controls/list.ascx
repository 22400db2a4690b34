<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_list" %>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvList_RowDataBound">
    <Columns>
        <asp:BoundField HeaderText="序号" />
        <asp:HyperLinkField HeaderText="调查问卷" DataTextField="QueryName" Target="_blank" />
        <asp:BoundField HeaderText="截止时间" DataField="EndTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HtmlEncode="false" />
    </Columns>
</asp:GridView>
