<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>登录论文平台</title>
</head>
<body onload="document.getElementById('thesisLogin').submit();">
    <form id="thesisLogin" method="post" action="<%= _formAction %>">
        <input type="hidden" name="IDType" value="<%= HttpUtility.HtmlAttributeEncode(_IDType) %>" />
        <input type="hidden" name="userID" value="<%= HttpUtility.HtmlAttributeEncode(_userID) %>" />
        <input type="hidden" name="passWord" value="<%= HttpUtility.HtmlAttributeEncode(_passWord) %>" />
        <input type="hidden" name="LoginFrom" value="<%= HttpUtility.HtmlAttributeEncode(_LoginFrom) %>" />
        <input type="hidden" name="first" value="<%= HttpUtility.HtmlAttributeEncode(_first) %>" />
        <input type="submit" value="登录论文平台" />
    </form>
</body>
</html>
