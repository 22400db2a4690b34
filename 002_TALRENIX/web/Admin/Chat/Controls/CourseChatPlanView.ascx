<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Controls_CourseChatPlanView" %>
<table>
    <tr><td>标题</td><td><asp:Label ID="lblChatTitle" runat="server" /></td></tr>
    <tr><td>说明</td><td><asp:Label ID="lblChatDescription" runat="server" /></td></tr>
    <tr><td>交流类型</td><td><asp:Label ID="lblChatType" runat="server" /></td></tr>
    <tr><td>聊天室</td><td><asp:Label ID="lblChatRoom" runat="server" />（人数上限 <asp:Label ID="lblMaxNum" runat="server" />）</td></tr>
    <tr><td>开始时间</td><td><asp:Label ID="lblBeginDate" runat="server" /></td></tr>
    <tr><td>时长（分钟）</td><td><asp:Label ID="lblChatSpan" runat="server" /></td></tr>
    <tr><td>提前预约（分钟）</td><td><asp:Label ID="lblMinutes" runat="server" /></td></tr>
    <tr><td>录制</td><td><asp:Label ID="lblRadioIsRecording" runat="server" /></td></tr>
    <tr><td>指导老师</td><td><asp:Label ID="lblTeacher" runat="server" /></td></tr>
    <tr><td>其他老师</td><td><asp:Label ID="lblOtherTeachers" runat="server" /></td></tr>
</table>
