<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_ThemeResourceAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtTitle" runat="server" />
        <asp:TextBox ID="txtTipicword" runat="server" />
        <asp:TextBox ID="txtThesisType" runat="server" />
        <asp:TextBox ID="txtDescription" runat="server" />
        <asp:TextBox ID="txtWritedemand" runat="server" />
    </form>
</body>
</html>
