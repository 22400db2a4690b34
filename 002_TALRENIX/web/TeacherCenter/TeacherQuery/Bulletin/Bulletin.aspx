<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_Bulletin" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnSave" runat="server" Text="发表评论" OnClick="btnSave_Click" />
        <asp:Button ID="btnClose" runat="server" Text="关闭" />
        <asp:Button ID="BtnView" runat="server" Text="查看评论" />
        <asp:Label ID="lblArticleContent" runat="server" />
        <asp:Label ID="lblBrief" runat="server" />
        <asp:Label ID="lblCreateTime" runat="server" />
        <asp:Label ID="lblOriginal" runat="server" />
        <asp:Label ID="lblAuthor" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblSubHead" runat="server" />
        <asp:Label ID="lblArticleColumn" runat="server" />
        <asp:Label ID="lblCommentItem" runat="server" />
        级别：<asp:DropDownList ID="InfoLevel" runat="server" />
        <asp:Label ID="PComment" runat="server" />
        评论内容：<asp:TextBox ID="CommentConent" runat="server" />
    </form>
</body>
</html>
