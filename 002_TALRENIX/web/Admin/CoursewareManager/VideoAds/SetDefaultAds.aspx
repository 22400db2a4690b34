<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_SetDefaultAds" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>默认广告</title>
</head>
<body>
    <form id="form1" runat="server">
        <h4>位置广告</h4>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="TerminalTypeCode,PlayPointCode" OnRowDataBound="GridView1_RowDataBound">
            <Columns>
                <asp:BoundField DataField="TerminalTypeCode" HeaderText="终端类型" />
                <asp:BoundField DataField="PlayPointCode" HeaderText="播放点" />
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:LinkButton ID="btnSet" runat="server" Text="设置" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <h4>飞字广告</h4>
        <asp:GridView ID="GridView2" runat="server" AutoGenerateColumns="false" DataKeyNames="TerminalTypeCode,PlayPointCode" OnRowDataBound="GridView2_RowDataBound">
            <Columns>
                <asp:BoundField DataField="TerminalTypeCode" HeaderText="终端类型" />
                <asp:TemplateField HeaderText="飞字位置">
                    <ItemTemplate><%# GetFlyWordPosition(Convert.ToInt32(Eval("FlyWordLocation"))) %></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:LinkButton ID="btnSet" runat="server" Text="设置" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnSearch" runat="server" Text="刷新" OnClick="btnSearch_Click" />
    </form>
</body>
</html>
