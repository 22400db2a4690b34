<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_LearningData" %>
<%@ Register Src="~/StudentCenter/CourseBulletin/Bulletin.ascx" TagName="Bulletin" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学习资料</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Bulletin ID="Bulletin1" runat="server" />
    </form>
</body>
</html>
