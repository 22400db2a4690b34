<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_ReightFrameLearn" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件宝</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HyperLink ID="hlDigitalLibrary" runat="server" Text="数字图书馆" Target="_blank" />
        <div id="divBanner" runat="server"></div>
        <asp:Literal ID="liCourseList" runat="server" />
    </form>
</body>
</html>
