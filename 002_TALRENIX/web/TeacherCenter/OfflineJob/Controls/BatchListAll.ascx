<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_BatchListAll" %>
<asp:TextBox ID="txtBatchCode" runat="server" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
<asp:GridView ID="gw_Batch" runat="server" DataKeyNames="RecruitBatchID" AutoGenerateColumns="false">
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
