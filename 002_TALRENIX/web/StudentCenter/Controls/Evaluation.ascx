<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_Evaluation" %>
<asp:Repeater ID="repeaterItems" runat="server" />
<asp:Literal ID="Literal1" runat="server" />
<asp:Label ID="LabelOther" runat="server" />
