<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Personalization_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个性化设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="History.aspx">个性化历史</a>
        <asp:GridView ID="gv_Paths" runat="server" AutoGenerateColumns="false" OnRowDataBound="gv_Paths_RowDataBound">
            <Columns>
                <asp:BoundField DataField="PathID" HeaderText="编号" />
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:BoundField DataField="Path" HeaderText="路径" />
                <asp:BoundField DataField="Status" HeaderText="状态" />
                <asp:HyperLinkField Text="匿名用户" DataNavigateUrlFields="PathID" DataNavigateUrlFormatString="Designer.aspx?id={0}&amp;type=0" Target="_blank" />
                <asp:HyperLinkField Text="学生" DataNavigateUrlFields="PathID" DataNavigateUrlFormatString="Designer.aspx?id={0}&amp;type=1" Target="_blank" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
