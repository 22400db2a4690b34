<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_Default" %>
<%@ Register Src="~/TeacherCenter/LMSReports/Ascx_ReportList.ascx" TagName="ReportList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表</title>
</head>
<body>
    <form id="form1" runat="server">
    <table style="width:100%;height:600px">
        <tr>
            <td style="width:220px;vertical-align:top"><uc1:ReportList ID="ReportList1" runat="server" /></td>
            <td style="vertical-align:top"><iframe name="Main" style="width:100%;height:100%" frameborder="0"></iframe></td>
        </tr>
    </table>
    </form>
</body>
</html>
