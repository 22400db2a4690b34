<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentGraduateApply" %>
<p><asp:Label ID="lblShowTitle" runat="server" /></p>
<div id="showStudentApply" runat="server">
    <p><asp:Label ID="lblApplyTitle" runat="server" /></p>
    <asp:RadioButtonList ID="rblStuApplyStatus" runat="server">
        <asp:ListItem Value="1" Text="申请毕业" />
        <asp:ListItem Value="2" Text="申请毕业和学位" />
        <asp:ListItem Value="3" Text="申请延期毕业" />
    </asp:RadioButtonList>
    <asp:Button ID="btnSave" runat="server" Text="提交" OnClick="btnSave_Click" />
</div>
