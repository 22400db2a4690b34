<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_CourseList" %>
<asp:Panel ID="MultiSelCouList" runat="server" Visible="false">
    <asp:CheckBox ID="cbAll" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="cbAll_CheckedChanged" />
    <asp:CheckBoxList ID="cblCourse" runat="server" RepeatColumns="4" />
</asp:Panel>
