<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_LearningData_LearningData" %>
<ul><asp:Literal ID="LearningData" runat="server" /></ul>
