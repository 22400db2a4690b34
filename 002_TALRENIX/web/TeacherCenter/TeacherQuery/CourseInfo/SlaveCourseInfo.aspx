<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_CourseInfo_SlaveCourseInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:Literal ID="Literal1" runat="server" />
        <asp:GridView ID="gw_Course" runat="server" OnPageIndexChanged="gw_Course_PageIndexChanged" OnPageIndexChanging="gw_Course_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
            <PagerTemplate>
                <asp:TextBox ID="PageGoIndexArticle" runat="server" />
            </PagerTemplate>
        </asp:GridView>
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
        <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
    </form>
</body>
</html>
