<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_MarkOutPutFiles" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>导出作业文件</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>共导出 <asp:Literal ID="Literal1" runat="server" /> 个文件：<asp:Literal ID="Literal2" runat="server" /></p>
        <asp:LinkButton ID="LinkButton2" runat="server" Text="返回" />
    </form>
</body>
</html>
