<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>后台管理平台</title>
</head>
<frameset rows="60,*">
    <frame name="top" src="Top.aspx" scrolling="no" />
    <frameset cols="200,8,*">
        <frame name="left" src="../Adminr/Left.aspx" />
        <frame name="middle" src="middle.aspx" scrolling="no" />
        <frame name="mainFrame" src="Default.aspx" />
    </frameset>
</frameset>
</html>
