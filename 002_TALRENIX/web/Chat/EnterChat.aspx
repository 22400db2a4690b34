<%@ Page Language="C#" AutoEventWireup="true" Inherits="Chat_EnterChat" %>
<%@ Register Src="~/Chat/Controls/EnterChat.ascx" TagName="EnterChat" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>进入聊天室</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:EnterChat ID="EnterChat1" runat="server" />
    </form>
</body>
</html>
