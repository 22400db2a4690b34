<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_CourseInfo_CourseInfo" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Controls/RelationCourseInfo.ascx" TagName="RelationCourseInfo" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:PageSet ID="PageSet1" runat="server" AutoBind="false" />
        <asp:GridView ID="gw_Course" runat="server" />
        <asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <uc1:RelationCourseInfo ID="RelationCourse1" runat="server" />
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
