<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_TeacherTraining" %>
<asp:Button ID="btnTrain" runat="server" OnClick="btnTrain_Click" />
