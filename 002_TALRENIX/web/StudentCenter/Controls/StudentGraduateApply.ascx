<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentGraduateApply" %>
<div id="showStudentApply" runat="server"></div>
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Label ID="lblApplyTitle" runat="server" />
<asp:RadioButtonList ID="rblStuApplyStatus" runat="server" />
<asp:Label ID="lblShowTitle" runat="server" />
