<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_RightFrame" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>专题课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="liCourseList" runat="server" />
    </form>
</body>
</html>
