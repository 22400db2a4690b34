<%@ Control Language="C#" AutoEventWireup="true" Inherits="Chat_Controls_CourseChatPlanView" %>
<table>
    <tr><td>主题</td><td><asp:Label ID="lblChatTitle" runat="server" /></td></tr>
    <tr><td>方式</td><td><asp:Label ID="lblChatType" runat="server" /></td></tr>
    <tr><td>聊天室</td><td><asp:Label ID="lblChatRoom" runat="server" /></td></tr>
    <tr><td>最大人数</td><td><asp:Label ID="lblMaxNum" runat="server" /></td></tr>
    <tr><td>开始时间</td><td><asp:Label ID="lblBeginDate" runat="server" /></td></tr>
    <tr><td>时长（分钟）</td><td><asp:Label ID="lblChatSpan" runat="server" /></td></tr>
    <tr><td>提前进入（分钟）</td><td><asp:Label ID="lblMinutes" runat="server" /></td></tr>
    <tr><td>录制</td><td><asp:Label ID="lblRadioIsRecording" runat="server" /></td></tr>
    <tr><td>主持教师</td><td><asp:Label ID="lblTeacher" runat="server" /></td></tr>
    <tr><td>其他教师</td><td><asp:Label ID="lblOtherTeachers" runat="server" /></td></tr>
    <tr><td>说明</td><td><asp:Label ID="lblChatDescription" runat="server" /></td></tr>
</table>
