<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThemeTutorialdatum" %>
论题：<asp:DropDownList ID="dropThemeId" runat="server" OnSelectedIndexChanged="dropThemeId_SelectedIndexChanged" AutoPostBack="true" />
<asp:Button ID="btnOK" runat="server" Text="添加" OnClick="btnOK_Click" />
<asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" OnRowCommand="GridView1_RowCommand" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="论题" DataField="title" />
        <asp:BoundField HeaderText="资料标题" DataField="datumtitle" />
        <asp:BoundField HeaderText="资料内容" DataField="datumcontent" />
        <asp:BoundField HeaderText="文件" DataField="savepath" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:LinkButton ID="lbtnDelete" runat="server" Text="删除" CommandName="删除" CommandArgument='<%# Container.DataItemIndex %>' />
                <asp:Label ID="tutorialdatumid" runat="server" Text='<%# Eval("tutorialdatumid") %>' Visible="false" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
