<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_CourseInfo_SlaveCourseInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        从课程：<asp:DropDownList ID="CourseID" runat="server" />
        <asp:Literal ID="Literal1" runat="server" />
        <asp:GridView ID="gw_Course" runat="server" OnPageIndexChanged="gw_Course_PageIndexChanged" OnPageIndexChanging="gw_Course_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="院校编码" DataField="universitycode" />
                <asp:BoundField HeaderText="课程编号" DataField="UpbuildCourseID" />
                <asp:BoundField HeaderText="课程名称" DataField="UpbuildCouName" />
                <asp:BoundField HeaderText="教学计划" DataField="TeachPlanName" />
                <asp:BoundField HeaderText="层次" DataField="LevelName" />
                <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
                <asp:BoundField HeaderText="批次" DataField="BatchName" />
            </Columns>
            <PagerTemplate>
                转到页：<asp:TextBox ID="PageGoIndexArticle" runat="server" />
            </PagerTemplate>
        </asp:GridView>
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    </form>
</body>
</html>
