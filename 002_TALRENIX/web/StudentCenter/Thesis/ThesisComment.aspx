<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThesisComment" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师评语</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><th>环节：</th><td><asp:Label ID="lbltachename" runat="server" /></td></tr>
            <tr><th>论题方向：</th><td><asp:Label ID="lblTitle" runat="server" /></td></tr>
            <tr><th>指导教师：</th><td><asp:Label ID="lblTrueName" runat="server" /></td></tr>
            <tr id="showCustomThesisTheme" runat="server"><th>自拟题目：</th><td><asp:Label ID="lblCustomThesisTheme" runat="server" /></td></tr>
        </table>
        <asp:Label ID="lblTable" runat="server" />
    </form>
</body>
</html>
