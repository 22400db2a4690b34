<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_right" %>
<%@ Register Src="~/StudentCenter/Controls/StudentCourseList.ascx" TagName="StudentCourseList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <marquee><asp:Label ID="LblScroll" runat="server" /></marquee>
        <uc1:StudentCourseList ID="StudentCourseList1" runat="server" />
        <asp:PlaceHolder ID="Area" runat="server" />
    </form>
</body>
</html>
