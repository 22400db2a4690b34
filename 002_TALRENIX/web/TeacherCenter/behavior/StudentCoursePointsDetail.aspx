<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_behavior_StudentCoursePointsDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gw_StudentCoursePointsDetail" runat="server" />
    </form>
</body>
</html>
