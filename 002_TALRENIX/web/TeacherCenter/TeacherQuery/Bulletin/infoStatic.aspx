<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_infoStatic" %>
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
        <asp:GridView ID="gw_Article" runat="server" />
        <asp:DropDownList ID="ColumnCode" runat="server" OnSelectedIndexChanged="ColumnCode_SelectIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ArticleType" runat="server">
            <asp:ListItem Value="0">全部</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="UniversityCode" runat="server" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" AutoPostBack="true" />
        <asp:TextBox ID="BeginDate" runat="server" />
        <asp:TextBox ID="EndDate" runat="server" />
        <asp:DropDownList ID="CourseID" runat="server" />
        <asp:TextBox ID="MainHead" runat="server" />
        <asp:DropDownList ID="infoLevel" runat="server">
            <asp:ListItem Value="0">全部</asp:ListItem>
        </asp:DropDownList>
        <asp:GridView ID="gw_Export" runat="server" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" OnClick="btnOutput_Click" />
    </form>
</body>
</html>
