<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_top" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HyperLink ID="hlxj" runat="server" Text="学习论坛" Target="_blank" />
        <asp:HyperLink ID="hlCalendar" runat="server" Text="日程" Target="mainFrame" />
        <asp:LinkButton ID="ltnCourseBBS" runat="server" Text="导学论坛" OnClick="ltnCourseBBS_Click" />
        <asp:HyperLink ID="HlCourseBBS" runat="server" Text="导学论坛" Target="_blank" />
        <asp:Label ID="help" runat="server" Text="帮助" />
        <asp:Label ID="mySource" runat="server" Text="我的资源" />
    </form>
</body>
</html>
