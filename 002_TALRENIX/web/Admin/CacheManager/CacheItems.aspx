<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CacheManager_CacheItems" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>缓存数据</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Default.aspx">缓存项</a>
        <table>
            <tr>
                <td valign="top"><asp:TreeView ID="lsManager" runat="server" OnSelectedNodeChanged="lsManager_SelectedNodeChanged" /></td>
                <td valign="top">
        <asp:GridView ID="gvRoles" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvRoles_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <input type="checkbox" id="chkSelect" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="序号" />
                <asp:BoundField DataField="CacheKey" HeaderText="缓存键" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Button ID="btnDelete" runat="server" Text="清除所选缓存" OnClick="btnDelete_Click" />
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
