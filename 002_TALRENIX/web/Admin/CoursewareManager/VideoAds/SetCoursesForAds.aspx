<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_SetCoursesForAds" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/FlyWordPosition.ascx" TagName="FlyWordPosition" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/URLPlayPoint.ascx" TagName="URLPlayPoint" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/CourseList.ascx" TagName="CourseList" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/CourseSearchCond.ascx" TagName="CourseSearchCond" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>设置广告的课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        <div><asp:Literal ID="LiteralContent" runat="server" /></div>
        <uc1:URLPlayPoint ID="URLPlayPoint1" runat="server" />
        <uc1:FlyWordPosition ID="FlyWordPosition1" runat="server" />
        <div>
            <uc1:CourseSearchCond ID="CourseSearchCond1" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询课程" OnClick="btnSearch_Click" />
        </div>
        <uc1:CourseList ID="CourseList1" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
