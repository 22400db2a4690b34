<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_E_Learning_Hub_TopFrame" %>
<%@ Register Src="~/StudentCenter/E_Learning_Hub/Control/ToolBar.ascx" TagName="ToolBar" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公开课程学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ToolBar ID="ToolBar1" runat="server" />
    </form>
</body>
</html>
