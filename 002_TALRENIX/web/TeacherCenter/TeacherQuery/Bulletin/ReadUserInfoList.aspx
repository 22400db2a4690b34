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
        <asp:Button ID="btnBack" runat="server" Text="返回" />
        <asp:GridView ID="gwFeedBack" runat="server" OnPageIndexChanging="gwFeedBack_PageIndexChanging" OnPageIndexChanged="gwFeedBack_PageIndexChanged" AllowPaging="true" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="用户名" DataField="LoginName" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:BoundField HeaderText="阅读次数" DataField="ClickNum" />
                <asp:BoundField HeaderText="最后阅读时间" DataField="CreateTime" />
            </Columns>
            <PagerTemplate>
                转到页：<asp:TextBox ID="PageGoIndexArticle" runat="server" />
            </PagerTemplate>
        </asp:GridView>
    </form>
</body>
</html>
