<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_TitleType_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>题目类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Detail.aspx?Op=add">增加</a>
        <asp:GridView ID="GridViewTb_b_TitleType" runat="server" DataSourceID="ObjectDataSourceTb_b_TitleType" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
            <Columns>
                <asp:BoundField HeaderText="编号" DataField="TitleTypeID" />
                <asp:BoundField HeaderText="名称" DataField="TitleTypeName" />
                <asp:HyperLinkField Text="查看" DataNavigateUrlFields="TitleTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=view&amp;TitleTypeID={0}" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="TitleTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=edit&amp;TitleTypeID={0}" />
                <asp:HyperLinkField Text="删除" DataNavigateUrlFields="TitleTypeID" DataNavigateUrlFormatString="Detail.aspx?Op=delete&amp;TitleTypeID={0}" />
            </Columns>
            <PagerTemplate>
                <asp:LinkButton ID="PrevLinkButton" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
                <asp:LinkButton ID="NextLinkButton" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
                <asp:TextBox ID="PageGoIndexTb_b_TitleType" runat="server" Columns="3" />
                <asp:LinkButton ID="GoLinkButton" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
            </PagerTemplate>
        </asp:GridView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_b_TitleType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Inquiry.Tb_b_TitleTypeLogic" SelectMethod="GetAll" />
    </form>
</body>
</html>
