<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Tb_e_Query_test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>问卷</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
