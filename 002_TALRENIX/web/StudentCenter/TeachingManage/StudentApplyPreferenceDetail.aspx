<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyPreferenceDetail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>优惠申请</title>
</head>
<body>
    <form id="form1" runat="server">
        优惠方式：<asp:Label ID="lblPreferenceWay" runat="server" /><br />
        申请理由：<asp:TextBox ID="txtApplyReason" runat="server" TextMode="MultiLine" /><br />
        附件：<input type="file" id="UploadAddFile" runat="server" /><br />
        <asp:Button ID="btnSave" runat="server" Text="申请" OnClick="btnSave_Click" />
    </form>
</body>
</html>
