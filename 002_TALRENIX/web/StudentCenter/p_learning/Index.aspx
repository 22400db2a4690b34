<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个人学习</title>
</head>
<frameset rows="90,*">
    <frame name="topFrame" src="TopFrame.aspx" scrolling="no" />
    <frameset cols="220,*">
        <frame name="leftFrame" src="leftFrame.aspx" />
        <frame name="mainFrame" src="RightFrame.aspx" />
    </frameset>
</frameset>
</html>
