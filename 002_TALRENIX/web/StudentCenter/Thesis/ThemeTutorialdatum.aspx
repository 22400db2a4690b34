<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeTutorialdatum" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>论题指导资料</title>
</head>
<body>
    <form id="form1" runat="server">
        论题方向：<asp:Label ID="lblTheme" runat="server" /><br />
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>
