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
        <asp:GridView ID="gw_StudentCoursePoints" runat="server" />
        <asp:DropDownList ID="ddlUniversityCode" runat="server" OnSelectedIndexChanged="ddlUniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddlCourseID" runat="server" />
        <asp:TextBox ID="txtRealName" runat="server" />
        <asp:TextBox ID="txtLoginName" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" />
        <asp:Button ID="btnSelect" runat="server" OnClick="btnSelect_Click" />
        <asp:Button ID="btnOutput" runat="server" OnClick="btnOutput_Click" />
    </form>
</body>
</html>
