<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HyperLink ID="hlxj" runat="server" />
        <asp:HyperLink ID="hlCalendar" runat="server" />
        <asp:Literal ID="LiteralLogo" runat="server" />
        <asp:HyperLink ID="hlAddress" runat="server" />
        <asp:Literal ID="liMail" runat="server" />
        <asp:Button ID="ltnCourseBBS" runat="server" OnClick="ltnCourseBBS_Click" />
    </form>
</body>
</html>
