<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Tb_r_QueryPublishObject_Controlers_R2" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/QueryPublishObject_R2.ascx" TagName="QueryPublishObject_R2" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>问卷发布到课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:QueryPublishObject_R2 ID="R2_1" runat="server" />
    </form>
</body>
</html>
