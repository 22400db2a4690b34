<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Tb_r_QueryPublishObject_Controlers_Rx" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/QueryPublishObject_Rx.ascx" TagName="QueryPublishObject_Rx" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>问卷发布</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:QueryPublishObject_Rx ID="R1_1" runat="server" />
    </form>
</body>
</html>
