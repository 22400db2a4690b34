<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyAvoidCourse" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课程申请</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblTitle" runat="server" /></h3>
        课程：<asp:Label ID="lblCourse" runat="server" /><br />
        学校：<asp:Label ID="lblUniversityName" runat="server" /><br />
        申请类型：<asp:Label ID="lblApplyType" runat="server" /><br />
        申请规则：<asp:Label ID="lblApplyRule" runat="server" /><br />
        申请理由：<asp:TextBox ID="txtApplyReason" runat="server" TextMode="MultiLine" /><br />
        附件：<input type="file" id="UploadAddFile" runat="server" /><br />
        <asp:Button ID="btnSave" runat="server" Text="申请" OnClick="btnSave_Click" />
    </form>
</body>
</html>
