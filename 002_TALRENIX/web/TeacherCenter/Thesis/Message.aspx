<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_Message" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnOK" runat="server" Text="确定" OnClick="btnOK_Click" />
        内容：<asp:TextBox ID="txtMessage" runat="server" />
    </form>
</body>
</html>
