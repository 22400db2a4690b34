<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Resources_R2_Inquirys" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/Resource_R2_Inquirys.ascx" TagName="Resource_R2_Inquirys" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程问卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><asp:HyperLink ID="hy1" runat="server" Text="新增问卷" /></p>
        <uc1:Resource_R2_Inquirys ID="R2_Inquirys1" runat="server" />
    </form>
</body>
</html>
