<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_InstallComposeFlow" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtTachecode" runat="server" />
        <asp:TextBox ID="txtTacheName" runat="server" />
        <asp:TextBox ID="txtTacheIndex" runat="server" />
        <asp:DropDownList ID="dropIsMust" runat="server" />
        <asp:DropDownList ID="dpStuSubmitBTime" runat="server" />
        <asp:DropDownList ID="dpStuSubmitETime" runat="server" />
        <asp:DropDownList ID="dpTeaReadBTime" runat="server" />
        <asp:DropDownList ID="dpTeaReadETime" runat="server" />
        <asp:TextBox ID="txtWritereQuest" runat="server" />
        <asp:TextBox ID="txtThesisFormatRequest" runat="server" />
        <asp:TextBox ID="txtSubmitRequest" runat="server" />
    </form>
</body>
</html>
