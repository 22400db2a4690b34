<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="divlogo" runat="server" />
        <asp:Label ID="Lab_CourseName" runat="server" />
        <asp:Label ID="Lab_CourseName2" runat="server" />
        <asp:Label ID="Lab_PrelectorName" runat="server" />
    </form>
</body>
</html>
