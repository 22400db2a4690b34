<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_View" %>
<%@ Register Src="~/Inquiry/Controls/view.ascx" TagName="view" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:view ID="View1" runat="server" />
    </form>
</body>
</html>
