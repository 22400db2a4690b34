<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentInfoYearReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学年注册</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="imgPhoto" runat="server" />
        <asp:Literal ID="lblBasicInfo" runat="server" />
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
        电子邮件：<asp:TextBox ID="email" runat="server" /><br />
        通信地址：<asp:TextBox ID="postaddress" runat="server" /><br />
        户口所在地：<asp:TextBox ID="hukou" runat="server" /><br />
        家庭住址：<asp:TextBox ID="homeaddress" runat="server" /><br />
        <asp:Literal ID="lblPreInfo" runat="server" />
        备注：<asp:TextBox ID="txtRemark" runat="server" /><br />
        学年：<asp:Label ID="lblYearCode" runat="server" /><br />
        学年名称：<asp:Label ID="lblYearName" runat="server" /><br />
        注册开始：<asp:Label ID="lblRegBTime" runat="server" /><br />
        注册结束：<asp:Label ID="lblRegETime" runat="server" /><br />
        <asp:Button ID="btnEdit" runat="server" Text="注册" OnClick="btnEdit_Click" />
        学号：<asp:Label ID="lblStudentCode" runat="server" /><br />
        <asp:HiddenField ID="hiddenAcademicID" runat="server" />
    </form>
</body>
</html>
