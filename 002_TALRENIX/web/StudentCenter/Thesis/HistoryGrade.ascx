<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_HistoryGrade" %>
<asp:Label ID="lblPrompt" runat="server" />
<asp:DropDownList ID="ddlWritebatch" runat="server" OnSelectedIndexChanged="ddlWritebatch_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblAuditMark" runat="server" />
<asp:Label ID="lblAuditMarkMemo" runat="server" />
<asp:Label ID="lblTitle" runat="server" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Label ID="writetacheid" runat="server" />
                <asp:Label ID="studentsubmitsavepath" runat="server" />
                <asp:Label ID="tacheindex" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
