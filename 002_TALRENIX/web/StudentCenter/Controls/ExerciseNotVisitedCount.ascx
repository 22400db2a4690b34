<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_ExerciseNotVisitedCount" %>
<asp:Panel ID="PanelCount" runat="server">
    <div id="OffLineJob" runat="server">
        <a href="<%= ResolveUrl("~/StudentCenter/OfflineHw/HwUnSubmitedList.aspx") %>">未提交的离线作业：<asp:Literal ID="LiteralOfflineJobCount" runat="server" /></a>
    </div>
</asp:Panel>
