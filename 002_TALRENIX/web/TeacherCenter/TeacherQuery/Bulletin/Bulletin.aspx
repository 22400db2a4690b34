<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_Bulletin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnClose" runat="server" />
        <asp:Button ID="BtnView" runat="server" />
        <asp:Label ID="lblArticleContent" runat="server" />
        <asp:Label ID="lblBrief" runat="server" />
        <asp:Label ID="lblCreateTime" runat="server" />
        <asp:Label ID="lblOriginal" runat="server" />
        <asp:Label ID="lblAuthor" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblSubHead" runat="server" />
        <asp:Label ID="lblArticleColumn" runat="server" />
        <asp:Label ID="lblCommentItem" runat="server" />
        <asp:DropDownList ID="InfoLevel" runat="server" />
        <asp:Label ID="PComment" runat="server" />
        <asp:TextBox ID="CommentConent" runat="server" />
    </form>
</body>
</html>
