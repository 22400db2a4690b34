<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentInfo_Studentlist" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <%-- TODO PageSet1: Ascx_PageSet --%>
        <asp:GridView ID="gwStudent" runat="server" />
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:Label ID="lblLoginName" runat="server" />
        <asp:Label ID="lblRealName" runat="server" />
        <asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
