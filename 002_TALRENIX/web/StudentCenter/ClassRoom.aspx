<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_ClassRoom" %>
<%@ Register Src="~/StudentCenter/Controls/CourseIndex.ascx" TagName="CourseIndex" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseIndex ID="CourseIndex1" runat="server" />
    </form>
</body>
</html>
