<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_LMSReports_Admin_Reportbanner" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ReportViewer1" runat="server" OnPreRender="ReportViewer1_PreRender" />
    </form>
</body>
</html>
