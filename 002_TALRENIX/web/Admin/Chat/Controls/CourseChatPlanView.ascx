<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Controls_CourseChatPlanView" %>
<asp:Label ID="lblChatTitle" runat="server" />
<asp:Label ID="lblChatDescription" runat="server" />
<asp:Label ID="lblChatType" runat="server" />
<asp:Label ID="lblChatRoom" runat="server" />
<asp:Label ID="lblMaxNum" runat="server" />
<asp:Label ID="lblBeginDate" runat="server" />
<asp:Label ID="lblChatSpan" runat="server" />
<asp:Label ID="lblMinutes" runat="server" />
<asp:Label ID="lblRadioIsRecording" runat="server" />
<asp:Label ID="lblTeacher" runat="server" />
<asp:Label ID="lblOtherTeachers" runat="server" />
