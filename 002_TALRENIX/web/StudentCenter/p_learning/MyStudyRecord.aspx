<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_MyStudyRecord" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>我的学习记录</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gwRecords" runat="server" />
    </form>
</body>
</html>
