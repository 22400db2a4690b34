<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Chat_IUniversityChat" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>聊天室</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
