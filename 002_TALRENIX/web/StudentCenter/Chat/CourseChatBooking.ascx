<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Chat_UC_CourseChatBooking" %>
<%@ Register Src="~/StudentCenter/Chat/ChatRoomList.ascx" TagName="ChatRoomList" TagPrefix="uc1" %>
<uc1:ChatRoomList ID="ChatRoomList1" runat="server" />
