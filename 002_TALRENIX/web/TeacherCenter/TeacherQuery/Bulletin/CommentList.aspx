<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_CommentList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnBack" runat="server" />
        <asp:GridView ID="gwComments" runat="server" />
    </form>
</body>
</html>
