<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_StudentInfo_StudentInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblBasicInfo" runat="server" />
        <asp:Label ID="lblPreInfo" runat="server" />
        <asp:Label ID="lblContact" runat="server" />
        <asp:Label ID="lblphoto" runat="server" />
    </form>
</body>
</html>
