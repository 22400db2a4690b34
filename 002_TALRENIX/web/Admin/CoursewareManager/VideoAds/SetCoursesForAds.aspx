<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_SetCoursesForAds" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/FlyWordPosition.ascx" TagName="FlyWordPosition" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/URLPlayPoint.ascx" TagName="URLPlayPoint" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/CourseList.ascx" TagName="CourseList" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/CourseSearchCond.ascx" TagName="CourseSearchCond" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblTitle" runat="server" />
        <uc1:FlyWordPosition ID="FlyWordPosition1" runat="server" />
        <uc1:URLPlayPoint ID="URLPlayPoint1" runat="server" />
        <asp:Literal ID="LiteralContent" runat="server" />
        <uc1:CourseList ID="CourseList1" runat="server" />
        <uc1:CourseSearchCond ID="CourseSearchCond1" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
