<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Notice_UniversityNotice" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公告</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        发布时间：<asp:Label ID="lblIssuedate" runat="server" /><br />
        <asp:Label ID="lblContent" runat="server" />
        <asp:Label ID="lblAttach" runat="server" />
    </form>
</body>
</html>
