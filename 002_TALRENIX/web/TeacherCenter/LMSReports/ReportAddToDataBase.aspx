<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_ReportAddToDataBase" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>更新报表</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
