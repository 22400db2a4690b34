<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_behavior_StudentCoursePoints" %>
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
        <asp:GridView ID="gw_StudentCoursePoints" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="学号" DataField="StudentCode" />
                <asp:BoundField HeaderText="用户名" DataField="用户名" />
                <asp:BoundField HeaderText="姓名" DataField="姓名" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="课程" DataField="课程" />
                <asp:BoundField HeaderText="积分策略编号" DataField="PointsRuleID" />
                <asp:BoundField HeaderText="积分策略" DataField="积分策略" />
                <asp:BoundField HeaderText="积分" DataField="积分" />
            </Columns>
        </asp:GridView>
        院校：<asp:DropDownList ID="ddlUniversityCode" runat="server" OnSelectedIndexChanged="ddlUniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        课程：<asp:DropDownList ID="ddlCourseID" runat="server" />
        姓名：<asp:TextBox ID="txtRealName" runat="server" />
        用户名：<asp:TextBox ID="txtLoginName" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="学号" DataField="StudentCode" />
                <asp:BoundField HeaderText="用户名" DataField="用户名" />
                <asp:BoundField HeaderText="姓名" DataField="姓名" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="课程" DataField="课程" />
                <asp:BoundField HeaderText="积分策略编号" DataField="PointsRuleID" />
                <asp:BoundField HeaderText="积分策略" DataField="积分策略" />
                <asp:BoundField HeaderText="积分" DataField="积分" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnSelect" runat="server" Text="查询" OnClick="btnSelect_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" />
    </form>
</body>
</html>
