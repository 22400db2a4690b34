<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_TeacherTraining" %>
<asp:Button ID="btnTrain" runat="server" Text="教师培训" OnClick="btnTrain_Click" />
