<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_InteractiveTemplate_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>好友动态模板</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Detail.aspx?Op=add">增加</a>
        <asp:GridView ID="grvTemplate" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="TemplateName" HeaderText="名称" />
                <asp:BoundField DataField="TemplateContent" HeaderText="内容" />
                <asp:BoundField DataField="Sort" HeaderText="排序" />
                <asp:HyperLinkField Text="查看" DataNavigateUrlFields="TemplateID" DataNavigateUrlFormatString="Detail.aspx?Op=view&amp;ID={0}" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="TemplateID" DataNavigateUrlFormatString="Detail.aspx?Op=edit&amp;ID={0}" />
                <asp:HyperLinkField Text="删除" DataNavigateUrlFields="TemplateID" DataNavigateUrlFormatString="Detail.aspx?Op=delete&amp;ID={0}" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
