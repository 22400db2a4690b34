<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Policy_UserControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server" />
    <asp:View ID="View_Edit" runat="server">
        控件类型：<asp:CheckBoxList ID="cklsTypes" runat="server" RepeatDirection="Horizontal" />
    </asp:View>
    <asp:View ID="View_Read" runat="server" />
    <asp:View ID="View_List" runat="server" />
</cc1:CustomMuliView>
