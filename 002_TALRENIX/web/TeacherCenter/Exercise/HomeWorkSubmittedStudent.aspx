<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_HomeWorkSubmittedStudent" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>已提交作业学生</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
