<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_index_480" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
