<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentInfo_Studentlist" %>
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
        <asp:GridView ID="gwStudent" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="学生编号" DataField="StudentID" />
                <asp:BoundField HeaderText="用户名" DataField="LoginName" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:BoundField HeaderText="性别" DataField="Sex" />
                <asp:BoundField HeaderText="学号" DataField="StudentCode" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="课程" DataField="CourseName" />
                <asp:BoundField HeaderText="学习中心" DataField="LcenterName" />
                <asp:BoundField HeaderText="电子邮件" DataField="Email" />
                <asp:BoundField HeaderText="手机" DataField="MobilePhone" />
            </Columns>
        </asp:GridView>
        课程：<asp:DropDownList ID="CourseID" runat="server" />
        <asp:Label ID="lblLoginName" runat="server" />
        <asp:Label ID="lblRealName" runat="server" />
        院校：<asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
