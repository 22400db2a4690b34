<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ClassRoom" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课堂</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:PlaceHolder ID="Area" runat="server" />
    </form>
</body>
</html>
