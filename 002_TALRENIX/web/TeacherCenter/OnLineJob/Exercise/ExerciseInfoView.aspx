<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_ExerciseInfoView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
