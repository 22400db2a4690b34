<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<frameset rows="100,*">
    <frame name="top" src="Top.aspx" />
    <frame name="main" src="<%= GetUrl() %>" />
</frameset>
</html>
