<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_r_QueryPublishObject_Dispatcher" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/QueryPublishObject/Dispatcher.ascx" TagName="Dispatcher" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>发布管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Dispatcher ID="Dispatcher1" runat="server" />
    </form>
</body>
</html>
