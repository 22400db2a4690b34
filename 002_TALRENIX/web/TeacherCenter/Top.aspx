<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HyperLink ID="hlxj" runat="server" Text="学习论坛" Target="_blank" />
        <asp:HyperLink ID="hlCalendar" runat="server" Text="日程" Target="mainFrame" />
        <asp:Literal ID="LiteralLogo" runat="server" />
        <asp:HyperLink ID="hlAddress" runat="server" Text="通讯录" NavigateUrl="~/Address/addindex.aspx" Target="mainFrame" />
        <asp:Literal ID="liMail" runat="server" />
        <asp:Button ID="ltnCourseBBS" runat="server" Text="课程论坛" OnClick="ltnCourseBBS_Click" />
    </form>
</body>
</html>
