<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Statistic_StudentClick" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件点击量统计</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            院校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
            课程 <asp:DropDownList ID="ddlCourse" runat="server" />
            排行 <asp:DropDownList ID="ddlHotCourse" runat="server">
                <asp:ListItem Value="desc" Text="点击最多" />
                <asp:ListItem Value="asc" Text="点击最少" />
            </asp:DropDownList>
            前 <asp:DropDownList ID="ddlListCount" runat="server">
                <asp:ListItem Value="10" />
                <asp:ListItem Value="20" />
                <asp:ListItem Value="50" />
                <asp:ListItem Value="100" />
            </asp:DropDownList> 名
            <asp:Button ID="btnSearch" runat="server" Text="统计" OnClick="btnSearch_Click" />
            <asp:Button ID="btnExport" runat="server" Text="导出Excel" OnClick="btnExport_Click" />
        </div>
        <asp:GridView ID="gw_Courseware" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>
