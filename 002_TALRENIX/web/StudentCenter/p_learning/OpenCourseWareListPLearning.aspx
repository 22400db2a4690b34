<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_OpenCourseWareListPLearning" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件</title>
</head>
<body>
    <form id="form1" runat="server">
        课程：<asp:Label ID="lblCourseName" runat="server" />
        <asp:GridView ID="gwCourseWare" runat="server" />
    </form>
</body>
</html>
