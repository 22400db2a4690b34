<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_leftFrame" %>
<%@ Register Src="~/StudentCenter/kjbCourseWare/Control/OpenUserInfo.ascx" TagName="OpenUserInfo" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/kjbCourseWare/Control/ToolBar.ascx" TagName="ToolBar" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/kjbCourseWare/Control/RecentVisitCourse.ascx" TagName="RecentVisitCourse" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/kjbCourseWare/Control/ResourceCenter.ascx" TagName="ResourceCenter" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件宝</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:OpenUserInfo ID="OpenUserInfo1" runat="server" />
        <uc1:ToolBar ID="ToolBar1" runat="server" />
        <uc1:RecentVisitCourse ID="RecentVisitCourse1" runat="server" />
        <uc1:ResourceCenter ID="ResourceCenter1" runat="server" />
    </form>
</body>
</html>
