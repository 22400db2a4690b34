<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答卷详细</title>
</head>
<body>
    <form id="form1" runat="server">
        <%= InnerHtml %>
    </form>
</body>
</html>
