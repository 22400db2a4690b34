<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherInfoEdit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormView1" runat="server" DefaultMode="Edit" OnItemUpdating="FormView1_ItemUpdating">
            <ItemTemplate>
                工作单位：<asp:TextBox ID="company" runat="server" />
                办公电话：<asp:TextBox ID="officephone" runat="server" />
                家庭住址：<asp:TextBox ID="homeaddress" runat="server" />
                家庭电话：<asp:TextBox ID="homephone" runat="server" />
                手机：<asp:TextBox ID="mobilephone" runat="server" />
                电子邮件：<asp:TextBox ID="email" runat="server" />
                邮政编码：<asp:TextBox ID="postcode" runat="server" />
            </ItemTemplate>
            <EditItemTemplate>
                工作单位：<asp:TextBox ID="company" runat="server" Text='<%# Bind("company") %>' />
                办公电话：<asp:TextBox ID="officephone" runat="server" Text='<%# Bind("officephone") %>' />
                家庭住址：<asp:TextBox ID="homeaddress" runat="server" Text='<%# Bind("homeaddress") %>' />
                家庭电话：<asp:TextBox ID="homephone" runat="server" Text='<%# Bind("homephone") %>' />
                手机：<asp:TextBox ID="mobilephone" runat="server" Text='<%# Bind("mobilephone") %>' />
                电子邮件：<asp:TextBox ID="email" runat="server" Text='<%# Bind("email") %>' />
                邮政编码：<asp:TextBox ID="postcode" runat="server" Text='<%# Bind("postcode") %>' />
                <asp:Button ID="UpdateCancelButton" runat="server" Text="取消" CommandName="Cancel" OnClick="UpdateCancelButton_Click" />
                <asp:Button ID="UpdateButton" runat="server" Text="保存" CommandName="Update" OnClick="UpdateButton_Click" />
            </EditItemTemplate>
        </asp:FormView>
    </form>
</body>
</html>
