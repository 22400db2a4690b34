<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_OpenCourseList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCourseClassName" runat="server" />
        <asp:GridView ID="gwCourseWare" runat="server" />
    </form>
</body>
</html>
