<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_ExerciseNotVisitedCount" %>
<asp:Panel ID="PanelCount" runat="server" />
<div id="OffLineJob" runat="server"></div>
<asp:Literal ID="LiteralOfflineJobCount" runat="server" />
