<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherInfoEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormView1" runat="server" OnItemUpdating="FormView1_ItemUpdating">
            <ItemTemplate>
                <asp:TextBox ID="company" runat="server" />
                <asp:TextBox ID="officephone" runat="server" />
                <asp:TextBox ID="homeaddress" runat="server" />
                <asp:TextBox ID="homephone" runat="server" />
                <asp:TextBox ID="mobilephone" runat="server" />
                <asp:TextBox ID="email" runat="server" />
                <asp:TextBox ID="postcode" runat="server" />
            </ItemTemplate>
            <EditItemTemplate>
                <asp:TextBox ID="company" runat="server" />
                <asp:TextBox ID="officephone" runat="server" />
                <asp:TextBox ID="homeaddress" runat="server" />
                <asp:TextBox ID="homephone" runat="server" />
                <asp:TextBox ID="mobilephone" runat="server" />
                <asp:TextBox ID="email" runat="server" />
                <asp:TextBox ID="postcode" runat="server" />
            </EditItemTemplate>
        </asp:FormView>
        <asp:Button ID="UpdateCancelButton" runat="server" Text="取消" OnClick="UpdateCancelButton_Click" />
        <asp:Button ID="UpdateButton" runat="server" Text="保存" OnClick="UpdateButton_Click" />
    </form>
</body>
</html>
