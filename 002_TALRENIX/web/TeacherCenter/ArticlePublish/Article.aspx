<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_Article" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>资讯发布</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>主标题：<asp:TextBox ID="MainHead" runat="server" /> 副标题：<asp:TextBox ID="SubHead" runat="server" /></p>
        <p>摘要：<asp:TextBox ID="Brief" runat="server" /></p>
        <p>资料类型：<asp:DropDownList ID="ArticleType" runat="server" AppendDataBoundItems="true" DataSourceID="odsArticleType" DataTextField="ArticleTypeName" DataValueField="ArticleTypeID">
            <asp:ListItem Value="-1">公告</asp:ListItem>
        </asp:DropDownList></p>
        <asp:ObjectDataSource ID="odsArticleType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Public.DictionaryLogic" SelectMethod="GetDictionary">
            <SelectParameters><asp:Parameter Name="tableName" Type="String" DefaultValue="vw_ArticleType" /></SelectParameters>
        </asp:ObjectDataSource>
        <p>开始日期：<asp:TextBox ID="BeginDate" runat="server" /> 结束日期：<asp:TextBox ID="EndDate" runat="server" /></p>
        <p>状态：<asp:RadioButtonList ID="IsOpen" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="0" Selected="True">新建</asp:ListItem>
            <asp:ListItem Value="1">发布</asp:ListItem>
            <asp:ListItem Value="2">关闭</asp:ListItem>
        </asp:RadioButtonList></p>
        <p>置顶：<asp:RadioButtonList ID="IsTop" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="0" Selected="True">否</asp:ListItem>
            <asp:ListItem Value="1">是</asp:ListItem>
        </asp:RadioButtonList></p>
        <p>级别：<asp:RadioButtonList ID="InfoLevel" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1" Selected="True">普通</asp:ListItem>
            <asp:ListItem Value="2">重要</asp:ListItem>
        </asp:RadioButtonList></p>
        <p>评论：<asp:RadioButtonList ID="IsComment" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="0" Selected="True">不可评论</asp:ListItem>
            <asp:ListItem Value="1">可评论</asp:ListItem>
        </asp:RadioButtonList></p>
        <p>评价项：<asp:RadioButtonList ID="CommentItem" runat="server" RepeatDirection="Horizontal" /></p>
        <p>关键字：<asp:TextBox ID="KeyValue" runat="server" /> 作者：<asp:TextBox ID="Author" runat="server" /> 出处：<asp:TextBox ID="Original" runat="server" /></p>
        <p>分类：<asp:TextBox ID="Category" runat="server" /> 章：<asp:TextBox ID="Chapter" runat="server" /> 节：<asp:TextBox ID="Section" runat="server" /></p>
        <p>保留天数：<asp:TextBox ID="DeleteDays" runat="server" /></p>
        <p>内容：<textarea name="Edit" rows="10" cols="80"><%= strContent %></textarea></p>
        <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
        <asp:Button ID="btnPublish" runat="server" Text="发布为课程资讯" OnClick="btnPublish_Click" />
    </form>
</body>
</html>
