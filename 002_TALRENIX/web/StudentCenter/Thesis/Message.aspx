<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_Message" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>对话</title>
</head>
<body>
    <form id="form1" runat="server">
        内容：<asp:TextBox ID="txtMessage" runat="server" TextMode="MultiLine" Rows="8" Columns="60" /><br />
        <asp:Button ID="btnOK" runat="server" Text="确定" OnClick="btnOK_Click" />
    </form>
</body>
</html>
