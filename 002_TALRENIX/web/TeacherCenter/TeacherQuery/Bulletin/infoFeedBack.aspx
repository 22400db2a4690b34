<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_Bulletin_InfoFeedBack" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblCourseName" runat="server" />
        <asp:Label ID="lblMainHead" runat="server" />
        <asp:Label ID="lblColumnName" runat="server" />
        <asp:Label ID="lblLoginName" runat="server" />
        <asp:Label ID="lblSendObjectID" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:GridView ID="gwFeedBack" runat="server" />
        <asp:TextBox ID="txtProposal" runat="server" />
        <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
    </form>
</body>
</html>
