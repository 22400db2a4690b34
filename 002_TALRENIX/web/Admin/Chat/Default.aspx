<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_Default" %>
<%@ Register Src="~/StudentCenter/Chat/UC/CourseChatBooking.ascx" TagName="CourseChatBooking" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseChatBooking ID="CourseChatBooking1" runat="server" />
        <asp:ObjectDataSource ID="ObjectDataSource_ChatType" runat="server" />
        <asp:DropDownList ID="ddlChatType" runat="server" />
        <asp:Label ID="BeginDate" runat="server" />
        <asp:Label ID="EndDate" runat="server" />
        <asp:TextBox ID="txtTitle" runat="server" />
        <asp:DropDownList ID="ddlStatus" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    </form>
</body>
</html>
