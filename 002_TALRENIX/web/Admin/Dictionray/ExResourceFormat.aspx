<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Dictionray_ExResourceFormat" %>
<%@ Register Src="~/Admin/Dictionray/Controls/WebLogDictionary.ascx" TagName="WebLogDictionary" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>数据字典</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:WebLogDictionary ID="WebLogDictionary1" runat="server" />
    </form>
</body>
</html>
