<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_Admin_ReportAddForUserRole" %>
<%@ Register Src="~/TeacherCenter/LMSReports/Ascx_ReportAddForUserRole.ascx" TagName="ReportAddForUserRole" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表授权</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ReportAddForUserRole ID="ReportAddForUserRole1" runat="server" />
    </form>
</body>
</html>
