<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_BatchCourseExercise_BatchListAll" %>
批次：<asp:TextBox ID="txtBatchCode" runat="server" />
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
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
