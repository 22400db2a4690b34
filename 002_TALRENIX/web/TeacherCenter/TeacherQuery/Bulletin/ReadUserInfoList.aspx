<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_ReadUserInfoList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCourseName" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblCheckTime" runat="server" />
        <asp:Button ID="btnBack" runat="server" />
        <asp:GridView ID="gwFeedBack" runat="server" OnPageIndexChanging="gwFeedBack_PageIndexChanging" OnPageIndexChanged="gwFeedBack_PageIndexChanged" AllowPaging="true" AutoGenerateColumns="false">
            <PagerTemplate>
                <asp:TextBox ID="PageGoIndexArticle" runat="server" />
            </PagerTemplate>
        </asp:GridView>
    </form>
</body>
</html>
