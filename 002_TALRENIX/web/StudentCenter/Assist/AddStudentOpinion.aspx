<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Assist_AddStudentOpinion" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>填写评价</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>评价等级：<asp:DropDownList ID="ddlOpinionLevel" runat="server" /></p>
        <p>评价内容：<asp:TextBox ID="txtOpinionContent" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></p>
        <asp:Button ID="btnApply" runat="server" Text="提交" OnClick="btnApply_Click" />
        <asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" />
    </form>
</body>
</html>
