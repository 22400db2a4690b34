<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_CourseList" %>
<asp:CheckBoxList ID="cblCourse" runat="server" />
<asp:CheckBox ID="cbAll" runat="server" OnCheckedChanged="cbAll_CheckedChanged" AutoPostBack="true" />
<asp:Label ID="MultiSelCouList" runat="server" />
<asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
