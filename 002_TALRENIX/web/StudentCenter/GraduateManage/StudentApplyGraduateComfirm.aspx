<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyGraduateComfirm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblComfimInfo" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
    </form>
</body>
</html>
