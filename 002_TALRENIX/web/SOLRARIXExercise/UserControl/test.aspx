<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_UserControl_test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>试卷组件</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="OpenTestPaper/Dialog/dialogFrame.aspx?url=uploadFile.aspx&amp;UploadPath=test">上传附件</a>
    </form>
</body>
</html>
