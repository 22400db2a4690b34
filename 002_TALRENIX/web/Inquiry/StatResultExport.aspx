<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_statresultexport" %>
<%@ Register Src="~/Inquiry/Controls/statresultexport.ascx" TagName="statresultexport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查结果汇总</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnexportToExcel" runat="server" Text="导出到Excel" OnClick="btnexportToExcel_Click" />
        <uc1:statresultexport ID="Statresultexport1" runat="server" />
    </form>
</body>
</html>
