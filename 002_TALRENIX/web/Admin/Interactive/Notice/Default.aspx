<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_Notice_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Detail.aspx?Op=add">增加</a>
        <asp:GridView ID="grvMessage" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="MessageTitle" HeaderText="标题" />
                <asp:BoundField DataField="SendTime" HeaderText="发布时间" />
                <asp:BoundField DataField="ExpireTime" HeaderText="过期时间" />
                <asp:HyperLinkField Text="查看" DataNavigateUrlFields="MessageID" DataNavigateUrlFormatString="Detail.aspx?Op=view&amp;ID={0}" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="MessageID" DataNavigateUrlFormatString="Detail.aspx?Op=edit&amp;ID={0}" />
                <asp:HyperLinkField Text="删除" DataNavigateUrlFields="MessageID" DataNavigateUrlFormatString="Detail.aspx?Op=delete&amp;ID={0}" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
