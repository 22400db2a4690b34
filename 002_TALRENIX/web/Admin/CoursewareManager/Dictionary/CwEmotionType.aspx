<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Dictionary_CwEmotionType" %>
<%@ Register Src="~/Admin/DataDictionary/Controls/Dictionary.ascx" TagName="Dictionary" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>数据字典</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Dictionary ID="Dictionary1" runat="server" />
    </form>
</body>
</html>
