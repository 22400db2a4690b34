<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentBehavior" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学习行为</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gwBeHavior" runat="server" />
    </form>
</body>
</html>
