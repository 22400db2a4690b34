<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentCardQuery" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>证书查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>姓名：<asp:TextBox ID="txtRealName" runat="server" /><asp:RequiredFieldValidator ID="rfvRealName" runat="server" ControlToValidate="txtRealName" ErrorMessage="请输入姓名" /></p>
        <p>学号：<asp:TextBox ID="txtOpenStuNO" runat="server" /></p>
        <p>证件号码：<asp:TextBox ID="txtCertificateNO" runat="server" /></p>
        <p>证书类型：<asp:DropDownList ID="ddlCardType" runat="server">
            <asp:ListItem Value="2" Text="毕业证书" />
            <asp:ListItem Value="3" Text="学位证书" />
            <asp:ListItem Value="4" Text="结业证书" />
        </asp:DropDownList> <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <asp:Panel ID="panelGraduate" runat="server">
            <asp:Image ID="imgElePhoto1" runat="server" AlternateText="照片" />
            <table>
                <tr><td>姓名</td><td><asp:Label ID="lblStudentName1" runat="server" /></td></tr>
                <tr><td>性别</td><td><asp:Label ID="lblSexName1" runat="server" /></td></tr>
                <tr><td>出生年份</td><td><asp:Label ID="lblBirthDayYear1" runat="server" /></td></tr>
                <tr><td>毕业年份</td><td><asp:Label ID="lblGraduateYear1" runat="server" /></td></tr>
                <tr><td>毕业学校</td><td><asp:Label ID="lblUniversityName1" runat="server" /></td></tr>
                <tr><td>专业</td><td><asp:Label ID="lblSpeciality1" runat="server" /></td></tr>
                <tr><td>层次</td><td><asp:Label ID="lblLevelName1" runat="server" /></td></tr>
                <tr><td>证书编号</td><td><asp:Label ID="lblCardCode1" runat="server" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelDegree" runat="server">
            <asp:Image ID="imgElePhoto2" runat="server" AlternateText="照片" />
            <table>
                <tr><td>姓名</td><td><asp:Label ID="lblStudentName2" runat="server" /></td></tr>
                <tr><td>性别</td><td><asp:Label ID="lblSexName2" runat="server" /></td></tr>
                <tr><td>出生年份</td><td><asp:Label ID="lblBirthDayYear2" runat="server" /></td></tr>
                <tr><td>毕业年份</td><td><asp:Label ID="lblGraduateYear2" runat="server" /></td></tr>
                <tr><td>毕业学校</td><td><asp:Label ID="lblUniversityName2" runat="server" /></td></tr>
                <tr><td>专业</td><td><asp:Label ID="lblSpeciality2" runat="server" /></td></tr>
                <tr><td>层次</td><td><asp:Label ID="lblLevelName2" runat="server" /></td></tr>
                <tr><td>证书编号</td><td><asp:Label ID="lblCardCode2" runat="server" /></td></tr>
                <tr><td>学位类型</td><td><asp:Label ID="lblDegreeType" runat="server" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelXuzhi" runat="server">
            <asp:Image ID="imgElePhoto3" runat="server" AlternateText="照片" />
            <table>
                <tr><td>姓名</td><td><asp:Label ID="lblStudentName3" runat="server" /></td></tr>
                <tr><td>性别</td><td><asp:Label ID="lblSexName3" runat="server" /></td></tr>
                <tr><td>出生年份</td><td><asp:Label ID="lblBirthDayYear3" runat="server" /></td></tr>
                <tr><td>毕业年份</td><td><asp:Label ID="lblGraduateYear3" runat="server" /></td></tr>
                <tr><td>证书编号</td><td><asp:Label ID="lblCardCode3" runat="server" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="panelError" runat="server">没有满足条件的证书记录。</asp:Panel>
    </form>
</body>
</html>
