<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_AddIndex" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>通讯录</title>
</head>
<frameset rows="60,*">
    <frame name="topFrame" src="AddTop.aspx" />
    <frameset cols="200,*">
        <frame name="leftFrame" src="AddLeft.aspx" />
        <frame name="mainFrame" src="addright.aspx" />
    </frameset>
</frameset>
</html>
