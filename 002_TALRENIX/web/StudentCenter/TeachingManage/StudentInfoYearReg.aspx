<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentInfoYearReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Image ID="imgPhoto" runat="server" />
        <asp:Literal ID="lblBasicInfo" runat="server" />
        <asp:RadioButtonList ID="sex" runat="server" />
        <asp:TextBox ID="nativeplace" runat="server" />
        <asp:DropDownList ID="nation" runat="server" />
        <asp:RadioButtonList ID="marriage" runat="server" />
        <asp:DropDownList ID="politics" runat="server" />
        <asp:TextBox ID="company" runat="server" />
        <asp:TextBox ID="technicaltype" runat="server" />
        <asp:TextBox ID="postcode" runat="server" />
        <asp:TextBox ID="officephone" runat="server" />
        <asp:TextBox ID="homephone" runat="server" />
        <asp:TextBox ID="mobilephone" runat="server" />
        <asp:TextBox ID="pager" runat="server" />
        <asp:TextBox ID="email" runat="server" />
        <asp:TextBox ID="postaddress" runat="server" />
        <asp:TextBox ID="hukou" runat="server" />
        <asp:TextBox ID="homeaddress" runat="server" />
        <asp:Literal ID="lblPreInfo" runat="server" />
        <asp:TextBox ID="txtRemark" runat="server" />
        <asp:Label ID="lblYearCode" runat="server" />
        <asp:Label ID="lblYearName" runat="server" />
        <asp:Label ID="lblRegBTime" runat="server" />
        <asp:Label ID="lblRegETime" runat="server" />
        <asp:Button ID="btnEdit" runat="server" OnClick="btnEdit_Click" />
        <asp:Label ID="lblStudentCode" runat="server" />
        <asp:HiddenField ID="hiddenAcademicID" runat="server" />
    </form>
</body>
</html>
