<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Inquiry_Resources_Rx" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Resource_Rx.ascx" TagName="Resource_Rx" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Resource_Rx ID="Resource_Rx1" runat="server" />
    </form>
</body>
</html>
