<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Personalization_History" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个性化历史</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>角色：<asp:DropDownList ID="ddlRoles" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRoles_ServerChange">
            <asp:ListItem Value="00" Text="匿名用户" />
            <asp:ListItem Value="17" Text="学生" />
        </asp:DropDownList></p>
        <asp:GridView ID="gv_Paths" runat="server" AutoGenerateColumns="false" OnRowDataBound="gv_Paths_RowDataBound" OnRowCommand="gv_Paths_RowCommand">
            <Columns>
                <asp:BoundField DataField="PathID" HeaderText="编号" />
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:BoundField DataField="Path" HeaderText="路径" />
                <asp:BoundField DataField="Status" HeaderText="状态" />
                <asp:TemplateField HeaderText="历史">
                    <ItemTemplate><asp:DropDownList ID="ddlHistory" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:ButtonField CommandName="rollbak" Text="回滚" />
                <asp:ButtonField CommandName="apply" Text="应用" />
                <asp:ButtonField CommandName="clear" Text="清除" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
