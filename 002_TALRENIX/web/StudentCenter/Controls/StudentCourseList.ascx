<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentCourseList" %>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View1" runat="server">
    </asp:View>
    <asp:View ID="View2" runat="server">
    </asp:View>
</asp:MultiView>
<asp:Literal ID="liLevelSpecial" runat="server" />
<asp:Literal ID="liTotalScore" runat="server" />
<asp:Literal ID="liTip" runat="server" />
<asp:Literal ID="liProgress" runat="server" />
<asp:Repeater ID="dlInCourse" runat="server" />
<asp:Repeater ID="dlEndCourse" runat="server" />
<asp:Literal ID="LiSpecialityXN" runat="server" />
<asp:Literal ID="LiwtUser" runat="server" />
