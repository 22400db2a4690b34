<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_PassClassRoom" %>
<%@ Register Src="~/StudentCenter/Controls/PassCourseIndex.ascx" TagName="PassCourseIndex" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:PassCourseIndex ID="PassCourseIndex1" runat="server" />
    </form>
</body>
</html>
