<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_BatchChoosed" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="OfflineJobBatchID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="招生批次" DataField="BatchName" />
    </Columns>
</asp:GridView>
全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
选择<asp:CheckBox ID="ChkOption" runat="server" />
