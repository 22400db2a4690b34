<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_statresultexport" %>
<%@ Register Src="~/Inquiry/Controls/statresultexport.ascx" TagName="statresultexport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:statresultexport ID="Statresultexport1" runat="server" />
        <asp:Button ID="btnexportToExcel" runat="server" OnClick="btnexportToExcel_Click" />
    </form>
</body>
</html>
