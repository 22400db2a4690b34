<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_Controls_CourseList" %>
<div>
    <asp:Literal ID="LiteralTitle" runat="server" />
    <asp:CheckBox ID="cbAll" runat="server" Text="全部" AutoPostBack="true" OnCheckedChanged="cbAll_CheckedChanged" />
    <asp:ImageButton ID="imgShow" runat="server" AlternateText="展开" OnClick="imgShow_Click" />
    <asp:ImageButton ID="imgHide" runat="server" AlternateText="收起" OnClick="imgHide_Click" />
    <asp:Panel ID="MultiSelCouList" runat="server">
        <asp:CheckBoxList ID="cblCourse" runat="server" RepeatColumns="5" />
    </asp:Panel>
</div>
