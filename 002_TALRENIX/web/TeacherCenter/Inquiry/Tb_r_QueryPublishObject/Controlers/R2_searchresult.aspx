<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_QueryPublishObject_R2_searchresult" %>
<%@ Register Src="~/TeacherCenter/Inquiry/Controls/QueryPublishObject_R2_searchresult.ascx" TagName="R2_searchresult" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>查询答卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:R2_searchresult ID="R2_searchresult1" runat="server" />
    </form>
</body>
</html>
