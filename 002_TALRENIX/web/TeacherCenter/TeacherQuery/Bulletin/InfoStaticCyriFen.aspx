<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_InfoStaticCyriFen" %>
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
        <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="发送编号" DataField="SendObjectID" />
                <asp:BoundField HeaderText="文章编号" DataField="ArticleID" />
                <asp:BoundField HeaderText="标题" DataField="MainHead" />
                <asp:BoundField HeaderText="栏目" DataField="ColumnName" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="课程" DataField="CourseName" />
                <asp:BoundField HeaderText="级别" DataField="InfoLevel" />
                <asp:BoundField HeaderText="发布时间" DataField="CheckTime" />
                <asp:BoundField HeaderText="开始时间" DataField="BeginDate" />
                <asp:BoundField HeaderText="结束时间" DataField="EndDate" />
                <asp:BoundField HeaderText="点击数" DataField="ClickNum" />
                <asp:BoundField HeaderText="阅读人数" DataField="ReadNum" />
                <asp:BoundField HeaderText="评论数" DataField="CommentNum" />
                <asp:BoundField HeaderText="反馈数" DataField="FeedBackNum" />
            </Columns>
        </asp:GridView>
        栏目：<asp:DropDownList ID="ColumnCode" runat="server" />
        开始日期：<asp:TextBox ID="BeginDate" runat="server" />
        结束日期：<asp:TextBox ID="EndDate" runat="server" />
        标题：<asp:TextBox ID="MainHead" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="发送编号" DataField="SendObjectID" />
                <asp:BoundField HeaderText="文章编号" DataField="ArticleID" />
                <asp:BoundField HeaderText="标题" DataField="MainHead" />
                <asp:BoundField HeaderText="栏目" DataField="ColumnName" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="课程" DataField="CourseName" />
                <asp:BoundField HeaderText="级别" DataField="InfoLevel" />
                <asp:BoundField HeaderText="发布时间" DataField="CheckTime" />
                <asp:BoundField HeaderText="开始时间" DataField="BeginDate" />
                <asp:BoundField HeaderText="结束时间" DataField="EndDate" />
                <asp:BoundField HeaderText="点击数" DataField="ClickNum" />
                <asp:BoundField HeaderText="阅读人数" DataField="ReadNum" />
                <asp:BoundField HeaderText="评论数" DataField="CommentNum" />
                <asp:BoundField HeaderText="反馈数" DataField="FeedBackNum" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" />
    </form>
</body>
</html>
