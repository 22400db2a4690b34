<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_leftFrame" %>
<%@ Register Src="~/StudentCenter/E_Learning_Hub/Control/OpenUserInfo.ascx" TagName="OpenUserInfo" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/E_Learning_Hub/Control/RecentVisitCourse.ascx" TagName="RecentVisitCourse" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公开课程学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:OpenUserInfo ID="OpenUserInfo1" runat="server" />
        <uc1:RecentVisitCourse ID="RecentVisitCourse1" runat="server" />
    </form>
</body>
</html>
