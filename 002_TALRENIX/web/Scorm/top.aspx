<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="divlogo" runat="server"></div>
        <h3><asp:Label ID="Lab_CourseName" runat="server" /></h3>
        <p>课程：<asp:Label ID="Lab_CourseName2" runat="server" />　主讲：<asp:Label ID="Lab_PrelectorName" runat="server" />　学员：<%= HttpUtility.HtmlEncode(UserName) %></p>
    </form>
</body>
</html>
