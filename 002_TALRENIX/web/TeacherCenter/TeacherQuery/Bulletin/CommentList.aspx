<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_CommentList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnBack" runat="server" Text="返回" />
        <asp:GridView ID="gwComments" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="评论编号" DataField="CommentID" />
                <asp:BoundField HeaderText="用户名" DataField="LoginName" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:BoundField HeaderText="级别" DataField="LevelName" />
                <asp:BoundField HeaderText="评论内容" DataField="CommentConent" />
                <asp:BoundField HeaderText="评论时间" DataField="CreateTime" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
