<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_index" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="LinkButton3" runat="server" OnClick="LinkButton3_Click" />
        <asp:LinkButton ID="LinkButton4" runat="server" OnClick="LinkButton4_Click" />
        <asp:LinkButton ID="LinkButton5" runat="server" OnClick="LinkButton5_Click" />
        <asp:MultiView ID="MultiView1" runat="server">
            <asp:View ID="View1" runat="server">
            </asp:View>
            <asp:View ID="View2" runat="server">
            </asp:View>
            <asp:View ID="View3" runat="server">
            </asp:View>
            <asp:View ID="View4" runat="server">
            </asp:View>
            <asp:View ID="View5" runat="server">
            </asp:View>
        </asp:MultiView>
        <asp:LinkButton ID="LinkButton1" runat="server" OnClick="LinkButton1_Click" />
    </form>
</body>
</html>
