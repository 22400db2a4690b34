<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_OpenCourseWareList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCourseName" runat="server" />
        <asp:DataList ID="dlCourseware" runat="server" />
    </form>
</body>
</html>
