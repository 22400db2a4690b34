<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Left" %>
<%@ Register Src="~/TeacherCenter/Controls/Toolbar.ascx" TagName="Toolbar" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师中心</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Toolbar ID="Toolbar1" runat="server" />
    </form>
</body>
</html>
