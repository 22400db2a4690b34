<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentBaseInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个人信息</title>
</head>
<body>
    <form id="form1" runat="server">
        学习卡号：<asp:Label ID="openstudentcardno" runat="server" /><br />
        姓名：<asp:TextBox ID="realname" runat="server" /><br />
        性别：<asp:RadioButtonList ID="sex" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="1">男</asp:ListItem>
            <asp:ListItem Value="2">女</asp:ListItem>
        </asp:RadioButtonList><br />
        籍贯：<asp:TextBox ID="nativeplace" runat="server" /><br />
        民族：<asp:DropDownList ID="nation" runat="server" /><br />
        婚否：<asp:RadioButtonList ID="marriage" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
            <asp:ListItem Value="1">未婚</asp:ListItem>
            <asp:ListItem Value="2">已婚</asp:ListItem>
        </asp:RadioButtonList><br />
        政治面貌：<asp:DropDownList ID="politics" runat="server" /><br />
        工作单位：<asp:TextBox ID="company" runat="server" /><br />
        职称：<asp:TextBox ID="technicaltype" runat="server" /><br />
        邮政编码：<asp:TextBox ID="postcode" runat="server" /><br />
        办公电话：<asp:TextBox ID="officephone" runat="server" /><br />
        家庭电话：<asp:TextBox ID="homephone" runat="server" /><br />
        手机：<asp:TextBox ID="mobilephone" runat="server" /><br />
        传呼：<asp:TextBox ID="pager" runat="server" /><br />
        电子邮件：<asp:TextBox ID="email" runat="server" ReadOnly="true" /><br />
        通信地址：<asp:TextBox ID="postaddress" runat="server" /><br />
        户口所在地：<asp:TextBox ID="hukou" runat="server" /><br />
        家庭住址：<asp:TextBox ID="homeaddress" runat="server" /><br />
        <asp:Button ID="btnEdit" runat="server" Text="修改" OnClick="btnEdit_Click" />
    </form>
</body>
</html>
