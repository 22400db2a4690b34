<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Search_CoursewareSearch" %>
<%@ Register Src="~/Admin/CoursewareManager/Control/CoursewareList.ascx" TagName="CoursewareList" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/Control/CwSearchCond.ascx" TagName="CwSearchCond" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CwSearchCond ID="CwSearchCond1" runat="server" />
        <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        <uc1:CoursewareList ID="CoursewareList1" runat="server" />
    </form>
</body>
</html>
