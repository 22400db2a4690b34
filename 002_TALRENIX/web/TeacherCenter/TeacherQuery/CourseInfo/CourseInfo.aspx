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
        <asp:GridView ID="gw_Course" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="院校编码" DataField="universitycode" />
                <asp:BoundField HeaderText="课程编号" DataField="UpbuildCourseID" />
                <asp:BoundField HeaderText="课程名称" DataField="UpbuildCouName" />
                <asp:BoundField HeaderText="教学计划" DataField="TeachPlanName" />
                <asp:BoundField HeaderText="层次" DataField="LevelName" />
                <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
                <asp:BoundField HeaderText="批次" DataField="BatchName" />
            </Columns>
        </asp:GridView>
        院校：<asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <uc1:RelationCourseInfo ID="RelationCourse1" runat="server" />
        课程：<asp:DropDownList ID="CourseID" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
