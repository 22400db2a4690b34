<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Assist_AddStudentOpinion" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="ddlOpinionLevel" runat="server" />
        <asp:TextBox ID="txtOpinionContent" runat="server" />
        <asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
        <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    </form>
</body>
</html>
