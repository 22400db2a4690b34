<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<frameset rows="100,*">
    <frame name="top" src="Top.aspx" />
    <frameset cols="200,*">
        <frame name="leftFrame" src="Left.aspx" />
        <frame name="mainFrame" src="<%= GetUrl() %>" />
    </frameset>
</frameset>
</html>
