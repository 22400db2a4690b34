<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_User_Function_Default" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>用户管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href='View.aspx?op=add&amp;id=0&amp;roleid=<%: Request.QueryString["roleid"] %>'>添加用户</a>
        <cc1:CustomGridView ID="gvRoles" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvRoles_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="序号" />
                <asp:BoundField DataField="LoginName" HeaderText="登录名" />
                <asp:BoundField DataField="RealName" HeaderText="姓名" />
                <asp:TemplateField HeaderText="状态"><ItemTemplate><asp:Label ID="lblState" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="用户功能"><ItemTemplate><asp:Label ID="lblUserFunction" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <a href='View.aspx?op=view&amp;id=<%# Eval("UserID") %>&amp;roleid=<%# Eval("RoleID") %>'>查看</a>
                        <a href='View.aspx?op=edit&amp;id=<%# Eval("UserID") %>&amp;roleid=<%# Eval("RoleID") %>'>修改</a>
                        <a href='View.aspx?op=delete&amp;id=<%# Eval("UserID") %>&amp;roleid=<%# Eval("RoleID") %>'>删除</a>
                        <a href='../Site/UserRole/View.aspx?op=edit&amp;id=<%# Eval("UserID") %>&amp;roleid=<%# Eval("RoleID") %>'>角色</a>
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
    </form>
</body>
</html>
