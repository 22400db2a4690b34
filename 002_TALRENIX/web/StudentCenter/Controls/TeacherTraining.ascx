<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_TeacherTraining" %>
<div style="visibility:<%= _mvisibility %>">
    <asp:Button ID="btnTrain" runat="server" Text="进入教师培训" OnClick="btnTrain_Click" />
</div>
