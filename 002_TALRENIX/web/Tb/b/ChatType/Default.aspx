<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_ChatType_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>聊天方式</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Detail.aspx?Op=add">增加</a>
        <asp:GridView ID="GridViewTb_b_ChatType" runat="server" DataSourceID="ObjectDataSourceTb_b_ChatType" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowDataBound="GridViewTb_b_ChatType_RowDataBound" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging">
            <Columns>
                <asp:BoundField HeaderText="编码" DataField="ChatTypeCode" />
                <asp:BoundField HeaderText="名称" DataField="ChatTypeName" />
                <asp:TemplateField HeaderText="状态">
                    <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("Status") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:HyperLinkField Text="查看" DataNavigateUrlFields="ChatTypeCode" DataNavigateUrlFormatString="Detail.aspx?Op=view&amp;ChatTypeCode={0}" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="ChatTypeCode" DataNavigateUrlFormatString="Detail.aspx?Op=edit&amp;ChatTypeCode={0}" />
                <asp:HyperLinkField Text="删除" DataNavigateUrlFields="ChatTypeCode" DataNavigateUrlFormatString="Detail.aspx?Op=delete&amp;ChatTypeCode={0}" />
            </Columns>
            <PagerTemplate>
                <asp:LinkButton ID="PrevLinkButton" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
                <asp:LinkButton ID="NextLinkButton" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
                <asp:TextBox ID="PageGoIndexTb_b_ChatType" runat="server" Columns="3" />
                <asp:LinkButton ID="GoLinkButton" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
            </PagerTemplate>
        </asp:GridView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_b_ChatType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Chat.Tb_b_ChatTypeLogic" SelectMethod="GetAll" />
    </form>
</body>
</html>
