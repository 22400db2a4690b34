<%@ Page Language="C#" AutoEventWireup="true" Inherits="Adminr_Left" %>
<%@ Register Src="~/Admin/Controls/FunctionTool.ascx" TagName="FunctionTool" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:FunctionTool ID="FunctionTool1" runat="server" />
    </form>
</body>
</html>
