<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_AuditCustomTheme" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblRealName" runat="server" />
        <asp:Label ID="lblStudentCode" runat="server" />
        <asp:Label ID="lblTheme" runat="server" />
        <asp:Label ID="lblAuditState" runat="server" />
        <asp:Label ID="lblCustomThemeEditTime" runat="server" />
        <asp:Label ID="lblAuditTime" runat="server" />
        自拟题目：<asp:TextBox ID="txtCustomTheme" runat="server" />
        <asp:Label ID="waitState" runat="server" />
        <asp:Label ID="State" runat="server" />
        <asp:Label ID="TrAudit1" runat="server" />
        <asp:Label ID="TrAudit2" runat="server" />
        <asp:Label ID="TrAudit3" runat="server" />
        <asp:Label ID="TrAuditTime" runat="server" />
        <asp:Label ID="lblCustomTheme" runat="server" />
        <asp:Label ID="lblMessage" runat="server" />
        审核意见：<asp:TextBox ID="txtMessage" runat="server" />
        <asp:Button ID="btnAccede" runat="server" Text="审核通过" OnClick="btnAccede_Click" />
        <asp:Button ID="btnNotAccede" runat="server" Text="审核不通过" OnClick="btnNotAccede_Click" />
        <asp:Button ID="btnCancelAccede" runat="server" Text="撤销审核" OnClick="btnCancelAccede_Click" />
        <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    </form>
</body>
</html>
