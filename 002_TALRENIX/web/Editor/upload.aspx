<%@ Page Language="C#" AutoEventWireup="true" Inherits="Editor_upload" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>上传文件</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <asp:FileUpload ID="uploadfile" runat="server" />
        <input type="submit" value="上传" />
        <span>允许的类型：<%= sAllowExt %></span>
    </form>
</body>
</html>
