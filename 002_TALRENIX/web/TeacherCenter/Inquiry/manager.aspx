<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_manager" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Manager.ascx" TagName="Manager" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>问卷管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Manager ID="Manager1" runat="server" />
    </form>
</body>
</html>
