<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_RightFrame" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公开课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="liCourseList" runat="server" />
    </form>
</body>
</html>
