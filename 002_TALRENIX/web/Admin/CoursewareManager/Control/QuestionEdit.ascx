<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Control_QuestionEdit" %>
<table>
    <tr><td>试题名称</td><td><asp:TextBox ID="QuestionName" runat="server" /></td></tr>
    <tr><td>试题类型</td><td><asp:DropDownList ID="QuestionType" runat="server">
        <asp:ListItem Value="1" Text="单选题" />
        <asp:ListItem Value="2" Text="多选题" />
    </asp:DropDownList></td></tr>
    <tr><td>分值</td><td><asp:TextBox ID="QuestionScore" runat="server" /></td></tr>
</table>
<asp:HiddenField ID="OptionItem" runat="server" />
<asp:HiddenField ID="Answer" runat="server" />
<asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
