<%@ Page Language="C#" AutoEventWireup="true" Inherits="Scorm_Scorm" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>课件学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <iframe name="scoFrame" src="blank.aspx" width="100%" height="580" frameborder="0"></iframe>
    </form>
</body>
</html>
