<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_Download" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>下载</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
