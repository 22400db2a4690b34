<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentCardQuery" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtOpenStuNO" runat="server" />
        <asp:TextBox ID="txtRealName" runat="server" />
        <asp:RequiredFieldValidator ID="rfvRealName" runat="server" ControlToValidate="txtRealName" />
        <asp:TextBox ID="txtCertificateNO" runat="server" />
        <asp:DropDownList ID="ddlCardType" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
        <asp:Panel ID="panelGraduate" runat="server" />
        <asp:Image ID="imgElePhoto1" runat="server" />
        <asp:Label ID="lblStudentName1" runat="server" />
        <asp:Label ID="lblSexName1" runat="server" />
        <asp:Label ID="lblBirthDayYear1" runat="server" />
        <asp:Label ID="lblGraduateYear1" runat="server" />
        <asp:Label ID="lblUniversityName1" runat="server" />
        <asp:Label ID="lblSpeciality1" runat="server" />
        <asp:Label ID="lblLevelName1" runat="server" />
        <asp:Label ID="lblCardCode1" runat="server" />
        <asp:Panel ID="panelDegree" runat="server" />
        <asp:Image ID="imgElePhoto2" runat="server" />
        <asp:Label ID="lblStudentName2" runat="server" />
        <asp:Label ID="lblSexName2" runat="server" />
        <asp:Label ID="lblBirthDayYear2" runat="server" />
        <asp:Label ID="lblGraduateYear2" runat="server" />
        <asp:Label ID="lblUniversityName2" runat="server" />
        <asp:Label ID="lblSpeciality2" runat="server" />
        <asp:Label ID="lblLevelName2" runat="server" />
        <asp:Label ID="lblDegreeType" runat="server" />
        <asp:Label ID="lblCardCode2" runat="server" />
        <asp:Panel ID="panelXuzhi" runat="server" />
        <asp:Image ID="imgElePhoto3" runat="server" />
        <asp:Label ID="lblStudentName3" runat="server" />
        <asp:Label ID="lblSexName3" runat="server" />
        <asp:Label ID="lblBirthDayYear3" runat="server" />
        <asp:Label ID="lblGraduateYear3" runat="server" />
        <asp:Label ID="lblCardCode3" runat="server" />
        <asp:Panel ID="panelError" runat="server" />
    </form>
</body>
</html>
