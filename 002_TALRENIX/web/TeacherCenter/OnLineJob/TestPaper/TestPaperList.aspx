<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_TestPaper_TestPaperList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gv_PaperList" runat="server" />
    </form>
</body>
</html>
