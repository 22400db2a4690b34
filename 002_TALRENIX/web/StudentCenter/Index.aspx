<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<frameset rows="100,*">
    <frame name="topFrame" src="top.aspx" scrolling="no" />
    <frameset cols="200,*">
        <frame name="leftFrame" src="left.aspx" />
        <frame name="mainFrame" src="<%= HttpUtility.HtmlAttributeEncode(GetUrl()) %>" />
    </frameset>
</frameset>
</html>
