<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_TopFrame" %>
<%@ Register Src="~/Ascx/HeaderkjbCourseware.ascx" TagName="HeaderkjbCourseware" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件宝</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:HeaderkjbCourseware ID="HeaderkjbCourseware1" runat="server" />
    </form>
</body>
</html>
