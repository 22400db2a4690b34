<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Search_CoursewareSearchByCourse" %>
<%@ Register Src="~/Admin/CoursewareManager/Control/CourseCoursewareList.ascx" TagName="CourseCoursewareList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="ddlUniversity" runat="server" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlUniversity1" runat="server" OnSelectedIndexChanged="ddlUniversity1_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlCourse" runat="server" />
        <asp:HyperLink ID="hlk_Add" runat="server" />
        <asp:HyperLink ID="hlk_Promulgate" runat="server" />
        <asp:DropDownList ID="ddlCourse1" runat="server" />
        <uc1:CourseCoursewareList ID="CourseCoursewareList1" runat="server" />
        <asp:DropDownList ID="ddlState" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Button ID="btnCopy" runat="server" OnClick="btnCopy_Click" />
        <asp:Button ID="btnCopyAll" runat="server" OnClick="btnCopyAll_Click" />
    </form>
</body>
</html>
