<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_leftFrame" %>
<%@ Register Src="~/StudentCenter/p_learning/Control/OpenUserInfo.ascx" TagName="OpenUserInfo" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/p_learning/Control/ToolBar.ascx" TagName="ToolBar" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/p_learning/Control/RecentVisitCourse.ascx" TagName="RecentVisitCourse" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/p_learning/Control/IndexQuery.ascx" TagName="IndexQuery" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个人学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:OpenUserInfo ID="OpenUserInfo1" runat="server" />
        <uc1:ToolBar ID="ToolBar1" runat="server" />
        <a href="CourseClassListAll.aspx" target="mainFrame">全部专题</a>
        <a href="MyStudyRecord.aspx" target="mainFrame">我的学习记录</a>
        <uc1:RecentVisitCourse ID="RecentVisitCourse1" runat="server" />
        <uc1:IndexQuery ID="IndexQuery1" runat="server" />
    </form>
</body>
</html>
