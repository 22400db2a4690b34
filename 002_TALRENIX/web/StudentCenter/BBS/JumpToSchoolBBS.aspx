<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_BBS_JumpToSchoolBBS" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>校园论坛</title>
</head>
<body>
    <form id="form1" method="post">
        <input type="text" id="username" name="username" />
        <input type="password" id="password" name="password" />
        <input type="submit" value="登录论坛" />
    </form>
    <%= JScript %>
</body>
</html>
