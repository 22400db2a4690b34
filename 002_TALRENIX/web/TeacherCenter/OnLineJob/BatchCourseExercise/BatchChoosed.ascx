<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_BatchCourseExercise_BatchChoosed" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="RecruitBatchID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate>
                全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
            </HeaderTemplate>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="招生批次编号" DataField="RecruitBatchID" />
        <asp:BoundField HeaderText="批次编码" DataField="BatchCode" />
        <asp:BoundField HeaderText="招生批次" DataField="BatchName" />
        <asp:BoundField HeaderText="院校" DataField="UniversityName" />
    </Columns>
</asp:GridView>
