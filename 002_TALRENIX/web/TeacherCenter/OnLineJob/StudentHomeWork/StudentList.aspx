<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_StudentHomeWork_StudentList" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/StudentList.ascx" TagName="StudentList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:StudentList ID="StudentList1" runat="server" />
    </form>
</body>
</html>
