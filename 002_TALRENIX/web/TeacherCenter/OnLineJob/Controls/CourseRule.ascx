<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_CourseRule" %>
<asp:RadioButtonList ID="rbl_Rule" runat="server" OnSelectedIndexChanged="rbl_Rule_SelectedIndexChanged" AutoPostBack="true" />
<asp:Literal ID="LiteralMessage" runat="server" />
