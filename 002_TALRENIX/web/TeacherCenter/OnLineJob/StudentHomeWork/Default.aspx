<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_StudentHomeWork_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="CustomGridView1" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Label ID="ltMsg" runat="server" />
        <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
    </form>
</body>
</html>
