<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_LMSReports_Logo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
