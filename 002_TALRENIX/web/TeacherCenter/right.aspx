<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Right" %>
<%@ Register Src="~/TeacherCenter/Controls/TeacherCourse.ascx" TagName="TeacherCourse" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Controls/Notices.ascx" TagName="Notices" TagPrefix="uc1" %>
<%@ Register Src="~/TeacherCenter/Controls/TeacherTraining.ascx" TagName="TeacherTraining" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:TeacherCourse ID="TeacherCourse1" runat="server" />
        <uc1:Notices ID="Notices1" runat="server" />
        <uc1:TeacherTraining ID="TeacherTraining1" runat="server" />
    </form>
</body>
</html>
