<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Survey_SurveyList" %>
<%@ Register Src="~/StudentCenter/Survey/Survey.ascx" TagName="Survey" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>问卷调查</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Survey ID="Survey1" runat="server" />
    </form>
</body>
</html>
