<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Controls_ExamBatchListAll" %>
<asp:GridView ID="gw_Batch" runat="server" AutoGenerateColumns="false" DataKeyNames="BatchID" Caption="可选考试批次">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate><asp:CheckBox ID="ChkAll" runat="server" AutoPostBack="true" OnCheckedChanged="ChkAll_CheckedChanged" /></HeaderTemplate>
            <ItemTemplate><asp:CheckBox ID="ChkOption" runat="server" AutoPostBack="true" OnCheckedChanged="ChkOption_CheckedChanged" /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="考试批次" DataField="BatchName" />
    </Columns>
</asp:GridView>
