<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeSelection" %>
<asp:Label ID="lblPrompt" runat="server" />
<asp:Label ID="lblRealname" runat="server" />
<asp:Label ID="lblStudentcode" runat="server" />
<asp:Label ID="lblBatchcode" runat="server" />
<asp:Label ID="lblLname" runat="server" />
<asp:Label ID="lblSname" runat="server" />
<asp:Label ID="lblWriteBatchID" runat="server" />
<asp:GridView ID="GridView2" runat="server" OnRowDataBound="GridView2_RowDataBound" OnPageIndexChanging="GridView2_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="chkSelect" runat="server" OnCheckedChanged="chkSelect_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
    <PagerTemplate>
        <asp:TextBox ID="TextBox1" runat="server" />
    </PagerTemplate>
</asp:GridView>
<asp:Label ID="lblWritebatchName" runat="server" />
<asp:Label ID="lblLcenterName" runat="server" />
<asp:Label ID="lblStuSelectedMax" runat="server" />
<asp:GridView ID="GridView1" runat="server" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbutUp" runat="server" />
                <asp:LinkButton ID="lbutDown" runat="server" />
                <asp:LinkButton ID="lbutDelete" runat="server" />
                <asp:Label ID="themeid1" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="lblEndDate" runat="server" />
