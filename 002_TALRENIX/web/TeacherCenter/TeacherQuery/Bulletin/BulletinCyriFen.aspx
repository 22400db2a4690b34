<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_BulletinCyriFen" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblArticleContent" runat="server" />
        <asp:Label ID="lblBrief" runat="server" />
        <asp:Label ID="lblCreateTime" runat="server" />
        <asp:Label ID="lblOriginal" runat="server" />
        <asp:Label ID="lblAuthor" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblSubHead" runat="server" />
    </form>
</body>
</html>
