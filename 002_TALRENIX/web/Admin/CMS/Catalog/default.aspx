<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Catalog_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="栏目管理" %>
<%@ Register Src="~/Admin/Controls/RoleTree.ascx" TagName="RoleTree" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table>
        <tr>
            <td valign="top"><uc1:RoleTree ID="RoleTree1" runat="server" /></td>
            <td valign="top">
                <a href="view.aspx?op=add&amp;id=<%= CatalogID %>&amp;parentid=<%= CatalogID %>&amp;roleid=<%= RoleTree1.CurrentRoleID %>">添加栏目</a>
                <cc1:CustomGridView ID="gvRoles" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvRoles_RowDataBound">
                    <Columns>
                        <asp:BoundField HeaderText="序号" />
                        <asp:BoundField DataField="NodeName" HeaderText="栏目名称" />
                        <asp:TemplateField HeaderText="栏目类型">
                            <ItemTemplate><asp:Label ID="lblTypeName" runat="server" /></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField HeaderText="操作">
                            <ItemTemplate>
                                <a href='view.aspx?op=view&amp;id=<%# Eval("NodeID") %>&amp;parentid=<%# CatalogID %>&amp;roleid=<%# RoleTree1.CurrentRoleID %>'>查看</a>
                                <a href='view.aspx?op=edit&amp;id=<%# Eval("NodeID") %>&amp;parentid=<%# CatalogID %>&amp;roleid=<%# RoleTree1.CurrentRoleID %>'>修改</a>
                                <a href='view.aspx?op=delete&amp;id=<%# Eval("NodeID") %>&amp;parentid=<%# CatalogID %>&amp;roleid=<%# RoleTree1.CurrentRoleID %>'>删除</a>
                            </ItemTemplate>
                        </asp:TemplateField>
                        <asp:BoundField HeaderText="状态" />
                    </Columns>
                </cc1:CustomGridView>
            </td>
        </tr>
    </table>
</asp:Content>
