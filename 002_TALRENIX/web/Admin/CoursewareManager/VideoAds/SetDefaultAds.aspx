<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_SetDefaultAds" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnSet" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:GridView ID="GridView2" runat="server" OnRowDataBound="GridView2_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnSet" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Repeater ID="Repeater1" runat="server" OnItemDataBound="Repeater1_ItemDataBound">
            <ItemTemplate>
                <asp:Label ID="lblFlyWordLocation" runat="server" />
                <asp:RadioButtonList ID="rbl_FlyWordLocation" runat="server" />
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
