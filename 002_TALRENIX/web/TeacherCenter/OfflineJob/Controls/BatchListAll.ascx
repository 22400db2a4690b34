<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_BatchListAll" %>
批次：<asp:TextBox ID="txtBatchCode" runat="server" />
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
<asp:GridView ID="gw_Batch" runat="server" DataKeyNames="RecruitBatchID" AutoGenerateColumns="false">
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
