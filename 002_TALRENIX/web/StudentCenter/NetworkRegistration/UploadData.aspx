<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetworkRegistration_UploadData" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>上传资料</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
