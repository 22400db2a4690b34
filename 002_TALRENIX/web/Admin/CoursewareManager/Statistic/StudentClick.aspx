<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Statistic_StudentClick" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:GridView ID="gw_Courseware" runat="server" />
        <asp:DropDownList ID="ddlUniversity" runat="server" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlHotCourse" runat="server" />
        <asp:DropDownList ID="ddlCourse" runat="server" />
        <asp:DropDownList ID="ddlListCount" runat="server" />
        <asp:GridView ID="GridView1" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Button ID="btnExport" runat="server" OnClick="btnExport_Click" />
    </form>
</body>
</html>
