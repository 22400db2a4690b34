<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_top" %>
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
        <asp:Button ID="ltnCourseBBS" runat="server" OnClick="ltnCourseBBS_Click" />
        <asp:HyperLink ID="HlCourseBBS" runat="server" />
        <asp:Label ID="help" runat="server" />
        <asp:Label ID="mySource" runat="server" />
    </form>
</body>
</html>
