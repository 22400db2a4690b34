<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_CourseArticle" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程资讯</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" OnRowDataBound="gw_Article_RowDataBound">
            <Columns>
                <asp:BoundField HeaderText="序号" />
                <asp:BoundField HeaderText="标题" DataField="MainHead" />
                <asp:BoundField HeaderText="开始日期" DataField="BeginDate" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField HeaderText="结束日期" DataField="EndDate" DataFormatString="{0:yyyy-MM-dd}" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
