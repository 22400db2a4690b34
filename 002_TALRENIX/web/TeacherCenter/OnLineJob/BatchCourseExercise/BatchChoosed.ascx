<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_BatchCourseExercise_BatchChoosed" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="RecruitBatchID">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate>
                <asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
            </HeaderTemplate>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
