<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_BatchChoosed" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="OfflineJobBatchID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
<asp:CheckBox ID="ChkOption" runat="server" />
