<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_behavior_TeacherClassRoom" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridViewTeacher" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" AutoBind="false" />
        院校：<asp:DropDownList ID="ddlUniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        开始日期：<asp:TextBox ID="txtBeginDate" runat="server" />
        结束日期：<asp:TextBox ID="txtEndDate" runat="server" />
        课程：<asp:DropDownList ID="ddlCourseID" runat="server" />
        教师：<asp:TextBox ID="txtUsername" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" />
    </form>
</body>
</html>
