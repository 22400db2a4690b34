<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentAcademicYearReg" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>开学注册</title>
</head>
<body>
    <form id="form1" runat="server">
        学年：<asp:Label ID="lblYearCode" runat="server" /><br />
        学年名称：<asp:Label ID="lblYearName" runat="server" /><br />
        注册开始时间：<asp:Label ID="lblRegBTime" runat="server" /><br />
        注册结束时间：<asp:Label ID="lblRegETime" runat="server" /><br />
        备注：<asp:TextBox ID="txtRemark" runat="server" Enabled="false" /><br />
        <asp:HiddenField ID="hiddenAcademicID" runat="server" />
        注册状态：<asp:Label ID="lblRegInfo" runat="server" /><br />
        <asp:Button ID="btnSave" runat="server" Text="注册" Visible="false" Enabled="false" OnClick="btnSave_Click" />
        <asp:Literal ID="Literal1" runat="server" />
    </form>
</body>
</html>
