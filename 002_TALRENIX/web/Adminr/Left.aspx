<%@ Page Language="C#" AutoEventWireup="true" Inherits="Adminr_Left" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
</body>
</html>
