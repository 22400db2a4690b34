<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentAcademicYearReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblYearCode" runat="server" />
        <asp:Label ID="lblYearName" runat="server" />
        <asp:Label ID="lblRegBTime" runat="server" />
        <asp:Label ID="lblRegETime" runat="server" />
        <asp:TextBox ID="txtRemark" runat="server" />
        <asp:HiddenField ID="hiddenAcademicID" runat="server" />
        <asp:Label ID="lblRegInfo" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Literal ID="Literal1" runat="server" />
    </form>
</body>
</html>
