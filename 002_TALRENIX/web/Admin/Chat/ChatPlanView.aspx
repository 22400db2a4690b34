<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_ChatPlanView" %>
<%@ Register Src="~/Admin/Chat/Controls/CourseChatPlanView.ascx" TagName="CourseChatPlanView" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑计划</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseChatPlanView ID="CourseChatPlanView1" runat="server" />
    </form>
</body>
</html>
