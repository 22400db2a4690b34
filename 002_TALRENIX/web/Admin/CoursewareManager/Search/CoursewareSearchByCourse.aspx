<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Search_CoursewareSearchByCourse" %>
<%@ Register Src="~/Admin/CoursewareManager/Control/CourseCoursewareList.ascx" TagName="CourseCoursewareList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>按课程查询课件</title>
    <script type="text/javascript">
        function SetUrl(link, list, url) { link.href = url + list.value; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            院校 <asp:DropDownList ID="ddlUniversity" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity_SelectedIndexChanged" />
            课程 <asp:DropDownList ID="ddlCourse" runat="server" />
            状态 <asp:DropDownList ID="ddlState" runat="server">
                <asp:ListItem Value="-1" Text="全部" />
                <asp:ListItem Value="1" Text="已发布" />
                <asp:ListItem Value="0" Text="已停止" />
            </asp:DropDownList>
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
            <asp:HyperLink ID="hlk_Add" runat="server" Text="登记课件" />
            <asp:HyperLink ID="hlk_Promulgate" runat="server" Text="发布课件" />
        </div>
        <uc1:CourseCoursewareList ID="CourseCoursewareList1" runat="server" ShowIsPrePass="true" />
        <asp:Button ID="btnSave" runat="server" Text="保存排序" OnClick="Save" />
        <div>
            拷贝到 院校 <asp:DropDownList ID="ddlUniversity1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlUniversity1_SelectedIndexChanged" />
            课程 <asp:DropDownList ID="ddlCourse1" runat="server" />
            <asp:Button ID="btnCopy" runat="server" Text="拷贝所选关联" OnClick="btnCopy_Click" />
            <asp:Button ID="btnCopyAll" runat="server" Text="拷贝全部关联" OnClick="btnCopyAll_Click" />
        </div>
    </form>
</body>
</html>
