<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_ShowAnswerCondition" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Literal ID="ltrShowAnswer" runat="server" />
        <asp:Button ID="Button1" runat="server" />
    </form>
</body>
</html>
