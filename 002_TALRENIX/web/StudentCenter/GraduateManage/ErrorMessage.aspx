<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_ErrorMessage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>错误信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblErrorInfo" runat="server" />
        <asp:DataGrid ID="dgError" runat="server" />
    </form>
</body>
</html>
