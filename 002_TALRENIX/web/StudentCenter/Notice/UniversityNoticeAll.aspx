<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Notice_UniversityNoticeAll" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtBeginDate" runat="server" />
        <asp:TextBox ID="txtEndDate" runat="server" />
        <asp:TextBox ID="txtTitle" runat="server" />
        <asp:DropDownList ID="ddlMessageType" runat="server">
            <asp:ListItem Value="1">1</asp:ListItem>
        </asp:DropDownList>
        <asp:GridView ID="gwNotices" runat="server" OnRowDataBound="gwNotices_RowDataBound" />
        <asp:Button ID="btnQuery" runat="server" OnClick="btnQuery_Click" />
    </form>
</body>
</html>
