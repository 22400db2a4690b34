<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentBaseInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
        <asp:TextBox ID="realname" runat="server" />
        <asp:DropDownList ID="sex" runat="server" />
        <asp:DropDownList ID="nation" runat="server" />
        <asp:DropDownList ID="politics" runat="server" />
        <asp:DropDownList ID="marriage" runat="server" />
        <asp:Label ID="nativeplace" runat="server" />
        <asp:Label ID="openstudentcardno" runat="server" />
        <asp:Label ID="company" runat="server" />
        <asp:Label ID="technicaltype" runat="server" />
        <asp:Label ID="postcode" runat="server" />
        <asp:Label ID="officephone" runat="server" />
        <asp:Label ID="homephone" runat="server" />
        <asp:Label ID="mobilephone" runat="server" />
        <asp:Label ID="pager" runat="server" />
        <asp:Label ID="email" runat="server" />
        <asp:Label ID="postaddress" runat="server" />
        <asp:Label ID="hukou" runat="server" />
        <asp:Label ID="homeaddress" runat="server" />
    </form>
</body>
</html>
