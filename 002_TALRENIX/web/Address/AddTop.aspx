<%@ Page Language="C#" AutoEventWireup="true" Inherits="Address_AddTop" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>通讯录</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="addright.aspx" target="mainFrame">全部联系人</a>
        <a href="ContactInfo.aspx?Op=insert" target="mainFrame">添加联系人</a>
        <a href="CategoryInfo.aspx?Op=insert" target="mainFrame">添加分组</a>
    </form>
</body>
</html>
