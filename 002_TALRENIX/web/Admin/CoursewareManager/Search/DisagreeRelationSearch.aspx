<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Search_DisagreeRelationSearch" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>未审核关联的课件</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            院校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
            课程 <asp:DropDownList ID="ddlCourse" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </div>
        <asp:GridView ID="gw_Courseware" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
