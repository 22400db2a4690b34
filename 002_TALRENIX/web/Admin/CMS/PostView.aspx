<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_PostView" %>
<%@ Register Src="~/CMS/Post.ascx" TagName="Post" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>查看文章</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Post ID="Post1" runat="server" />
        <p>意见：<asp:Label ID="Remark" runat="server" /></p>
    </form>
</body>
</html>
