<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_LearningData_LearningData" %>
<asp:Label ID="LearningData" runat="server" />
