<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_GraduateManage_StudentApplyGraduateComfirm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>确认毕业信息</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblComfimInfo" runat="server" />
        <asp:Button ID="btnSave" runat="server" Text="确认提交" OnClick="btnSave_Click" />
        <asp:Button ID="btnCancel" runat="server" Text="取消" OnClick="btnCancel_Click" />
    </form>
</body>
</html>
