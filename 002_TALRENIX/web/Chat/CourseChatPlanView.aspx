<%@ Page Language="C#" AutoEventWireup="true" Inherits="Chat_CourseChatPlanView" %>
<%@ Register Src="~/Chat/Controls/CourseChatPlanView.ascx" TagName="CourseChatPlanView" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>聊天计划</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:CourseChatPlanView ID="CourseChatPlanView1" runat="server" />
    </form>
</body>
</html>
