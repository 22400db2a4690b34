<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetworkRegistration_AcademicInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学历信息</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
