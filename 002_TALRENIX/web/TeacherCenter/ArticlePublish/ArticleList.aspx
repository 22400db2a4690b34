<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_ArticleList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>状态：<asp:DropDownList ID="IsOpen" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="0">新建</asp:ListItem>
            <asp:ListItem Value="1">发布</asp:ListItem>
            <asp:ListItem Value="2">关闭</asp:ListItem>
        </asp:DropDownList>
        标题：<asp:TextBox ID="MainHead" runat="server" /> 关键字：<asp:TextBox ID="KeyValue" runat="server" />
        日期：<asp:TextBox ID="txtBeginDate" runat="server" /> - <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Label ID="lblOpenStatus" runat="server" Visible="false" /></p>
        <p><asp:HyperLink ID="btnAdd" runat="server" Text="新增" NavigateUrl="Article.aspx?ArticleColumn=C01" />
        <asp:LinkButton ID="btnDelete" runat="server" Text="批量删除" OnClick="btnDelete_Click" />
        <asp:LinkButton ID="btnSend" runat="server" Text="批量发布" OnClick="btnSend_Click" /></p>
        <asp:GridView ID="gw_Article" runat="server" AutoGenerateColumns="false" DataKeyNames="ArticleID,IsOpen" OnRowDataBound="gw_Article_RowDataBound" OnRowCommand="gw_Article_RowCommand">
            <Columns>
                <asp:TemplateField>
                    <HeaderTemplate><asp:CheckBox ID="ChkAll" runat="server" /></HeaderTemplate>
                    <ItemTemplate><asp:CheckBox ID="chkOption" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:HyperLinkField HeaderText="标题" DataTextField="MainHead" DataNavigateUrlFields="ArticleID" DataNavigateUrlFormatString="Article.aspx?ArticleColumn=C01&amp;ArticleID={0}" />
                <asp:BoundField HeaderText="关键字" DataField="KeyValue" />
                <asp:BoundField HeaderText="作者" DataField="Author" />
                <asp:BoundField HeaderText="开始日期" DataField="BeginDate" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField HeaderText="结束日期" DataField="EndDate" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundField HeaderText="创建人" DataField="CreateMan" />
                <asp:BoundField HeaderText="创建时间" DataField="CreateTime" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:Button ID="btnOpen" runat="server" CommandName="Open" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
