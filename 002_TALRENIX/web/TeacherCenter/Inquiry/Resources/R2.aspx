<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Resources_R2" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Resource_R2.ascx" TagName="Resource_R2" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程问卷管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:Resource_R2 ID="Resource_R2_1" runat="server" />
    </form>
</body>
</html>
