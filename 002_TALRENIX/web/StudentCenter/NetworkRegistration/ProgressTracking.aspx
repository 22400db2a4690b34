<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetworkRegistration_ProgressTracking" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>进度跟踪</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
