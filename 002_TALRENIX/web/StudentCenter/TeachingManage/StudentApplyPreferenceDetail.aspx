<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyPreferenceDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblPreferenceWay" runat="server" />
        <asp:TextBox ID="txtApplyReason" runat="server" />
        <input type="file" id="UploadAddFile" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    </form>
</body>
</html>
