<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThemeTutorialdatum" %>
<asp:DropDownList ID="dropThemeId" runat="server" OnSelectedIndexChanged="dropThemeId_SelectedIndexChanged" AutoPostBack="true" />
<asp:Button ID="btnOK" runat="server" OnClick="btnOK_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbtnDelete" runat="server" CommandName="删除" />
                <asp:Label ID="tutorialdatumid" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:Label ID="tutorialdatumid" runat="server" />
<asp:LinkButton ID="lbtnDelete" runat="server" />
