<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_NetworkRegistration_BasicPersonalInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>基本信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>姓名：<asp:TextBox ID="TextBoxRealName" runat="server" /></p>
        <p>性别：<asp:RadioButtonList ID="RadioButtonListSex" runat="server" RepeatDirection="Horizontal">
            <asp:ListItem Value="1" Text="男" />
            <asp:ListItem Value="2" Text="女" />
        </asp:RadioButtonList></p>
        <p>出生日期：<asp:TextBox ID="TextBoxBirthDay" runat="server" /></p>
        <p>民族：<asp:DropDownList ID="DropDownListNation" runat="server" /></p>
        <p>政治面貌：<asp:DropDownList ID="DropDownListPolitics" runat="server" /></p>
    </form>
</body>
</html>
