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
        <asp:GridView ID="gwStudent" runat="server" />
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:Label ID="lblLoginName" runat="server" />
        <asp:Label ID="lblRealName" runat="server" />
        <asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
