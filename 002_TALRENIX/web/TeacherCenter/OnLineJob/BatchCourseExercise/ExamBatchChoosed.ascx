<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_BatchCourseExercise_ExamBatchChoosed" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="BatchID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="考试批次" DataField="BatchName" />
    </Columns>
</asp:GridView>
全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
