<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ChangeState" %>
<asp:TextBox ID="txtBeginDate" runat="server" />
<asp:TextBox ID="txtEndDate" runat="server" />
<asp:TextBox ID="txtModEndDate" runat="server" />
<asp:Button ID="btnChange" runat="server" OnClick="btnChange_Click" />
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="CourseExerciseID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:DropDownList ID="ddlUniversity" runat="server" />
<asp:CheckBox ID="CheckBoxsController1" runat="server" />
<asp:TextBox ID="txtModDate" runat="server" />
<asp:Button ID="btnDeadLine" runat="server" OnClick="btnDeadLine_Click" />
<asp:Button ID="btnModBeginTime" runat="server" OnClick="btnModBeginTime_Click" />
<asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
