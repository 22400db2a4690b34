<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_AddressIndex" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>通讯录</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:PlaceHolder ID="PlaceHolder1" runat="server" />
        <div>
            <a href="AddressIndex.aspx?Moor=3">所有自定义联系人</a>
            <a href="AddressIndex.aspx?Moor=1">我的学生/同学</a>
            <a href="AddressIndex.aspx?Moor=2">我的老师</a>
            <a href="ContactInfo.aspx?Op=insert">添加联系人</a>
            <a href="CategoryInfo.aspx?Op=insert">添加分组</a>
            排序：<asp:LinkButton ID="SortUserNameLinkButton" runat="server" Text="用户名" CommandName="sort" CommandArgument="UserName" OnCommand="SortLinkButton__Command" />
            <asp:LinkButton ID="SortRealNameLinkButton" runat="server" Text="姓名" CommandName="sort" CommandArgument="RealName" OnCommand="SortLinkButton__Command" />
        </div>
        <asp:Label ID="search" runat="server">
            <asp:DropDownList ID="queryddl" runat="server">
                <asp:ListItem Value="UserName">用户名</asp:ListItem>
                <asp:ListItem Value="RealName">姓名</asp:ListItem>
                <asp:ListItem Value="Email">Email</asp:ListItem>
            </asp:DropDownList>
            <asp:TextBox ID="QueryTextBox" runat="server" />
            <asp:Button ID="SelectQuery" runat="server" Text="查找" OnClick="SelectQuery_Click" />
        </asp:Label>
        <div>
            <asp:LinkButton ID="deleteLinkButton" runat="server" Text="删除" OnClick="deleteLinkButton_Click" />
            <asp:LinkButton ID="MessageLinkButton" runat="server" Text="发站内消息" CommandName="send" CommandArgument="message" OnCommand="SendLinkButton_Command" />
            <asp:LinkButton ID="MobileLinkButton" runat="server" Text="发手机短信" CommandName="send" CommandArgument="mobile" OnCommand="SendLinkButton_Command" />
            <asp:LinkButton ID="EmailLinkButton" runat="server" Text="发电子邮件" CommandName="send" CommandArgument="email" OnCommand="SendLinkButton_Command" />
            移动到：
            <asp:Repeater ID="Repeater1" runat="server" DataSourceID="ObjectDataSource1" OnItemCommand="Repeater1_ItemCommand">
                <ItemTemplate>
                    <asp:LinkButton ID="AddLinkButton" runat="server" CommandName="add" CommandArgument='<%# Eval("CateGoryID") %>' Text='<%# Eval("CateGoryName") %>' />
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" PageSize="20" OnPageIndexChanging="GridView1_PageIndexChanging" OnSorting="GridView1_Sorting">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:CheckBox ID="doCheckBox" runat="server" />
                        <asp:HiddenField ID="idHiddenField" runat="server" Value='<%# Eval("ContactID") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:HyperLinkField HeaderText="用户名" SortExpression="UserName" DataTextField="UserName" DataNavigateUrlFields="ContactID" DataNavigateUrlFormatString="ContactInfo.aspx?Op=select&amp;ContactID={0}" />
                <asp:BoundField HeaderText="姓名" SortExpression="RealName" DataField="RealName" />
                <asp:TemplateField HeaderText="Email">
                    <ItemTemplate>
                        <asp:HyperLink ID="EmailHyperLink" runat="server" Text='<%# Eval("Email") %>' NavigateUrl='<%# "mailto:" + Eval("Email") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="手机" DataField="MobilePhone" />
                <asp:HyperLinkField Text="修改" DataNavigateUrlFields="ContactID" DataNavigateUrlFormatString="ContactInfo.aspx?Op=edit&amp;ContactID={0}" />
            </Columns>
            <PagerTemplate>
                <asp:LinkButton ID="PrevLinkButton" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
                <asp:LinkButton ID="NextLinkButton" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
                <asp:TextBox ID="TextBox1" runat="server" Columns="3" />
                <asp:LinkButton ID="GoLinkButton" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
            </PagerTemplate>
        </asp:GridView>
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.Address.AddressLogic" SelectMethod="Address_Category_GetByUserID" OnSelecting="ObjectDataSource1_Selecting">
            <SelectParameters>
                <asp:Parameter Name="userID" Type="Int32" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
