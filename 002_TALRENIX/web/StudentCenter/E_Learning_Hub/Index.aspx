<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公开课程学习</title>
</head>
<frameset rows="80,*">
    <frame name="topFrame" src="TopFrame.aspx" scrolling="no" />
    <frameset cols="200,*">
        <frame name="leftFrame" src="leftFrame.aspx" />
        <frame name="mainFrame" src="RightFrame.aspx" />
    </frameset>
</frameset>
</html>
