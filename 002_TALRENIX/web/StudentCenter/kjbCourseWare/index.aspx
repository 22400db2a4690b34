<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件宝</title>
</head>
<frameset rows="90,*">
    <frame name="topFrame" src="TopFrame.aspx" scrolling="no" />
    <frameset cols="220,*">
        <frame name="leftFrame" src="leftFrame.aspx" />
        <frame name="mainFrame" src="RightFrame.aspx" />
    </frameset>
</frameset>
</html>
