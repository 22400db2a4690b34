<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_ChatPlanEdit" %>
<%@ Register Src="~/Admin/Chat/Controls/ChatPlanEdit.ascx" TagName="ChatPlanEdit" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑计划</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <uc1:ChatPlanEdit ID="CourseChatPlanEdit1" runat="server" />
    </form>
</body>
</html>
