<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_statresult" %>
<%@ Register Src="~/Inquiry/Controls/statresult.ascx" TagName="statresult" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查结果</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:statresult ID="Statresult1" runat="server" />
    </form>
</body>
</html>
