<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyAvoidCourse" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblCourse" runat="server" />
        <asp:Label ID="lblUniversityName" runat="server" />
        <asp:Label ID="lblApplyType" runat="server" />
        <asp:Label ID="lblApplyRule" runat="server" />
        <asp:TextBox ID="txtApplyReason" runat="server" />
        <input type="file" id="UploadAddFile" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </form>
</body>
</html>
