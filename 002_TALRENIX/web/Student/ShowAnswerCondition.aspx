<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_ShowAnswerCondition" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>查看答案的条件</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="ltrShowAnswer" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="关闭" OnClientClick="window.close(); return false;" />
    </form>
</body>
</html>
