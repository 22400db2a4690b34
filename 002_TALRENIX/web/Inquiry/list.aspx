<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_list" %>
<%@ Register Src="~/Inquiry/Controls/list.ascx" TagName="list" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:list ID="List1" runat="server" />
    </form>
</body>
</html>
