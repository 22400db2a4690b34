<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_GroupType_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>圈子类别</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Detail.aspx?Op=add">增加</a>
        <asp:GridView ID="grvGroupType" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="GroupTypeName" HeaderText="名称" />
                <asp:HyperLinkField Text="查看" DataNavigateUrlFields="GroupTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=view&amp;ID={0}" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="GroupTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=edit&amp;ID={0}" />
                <asp:HyperLinkField Text="删除" DataNavigateUrlFields="GroupTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=delete&amp;ID={0}" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
