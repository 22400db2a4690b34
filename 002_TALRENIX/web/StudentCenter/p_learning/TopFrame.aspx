<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_TopFrame" %>
<%@ Register Src="~/Ascx/HeaderPLearning.ascx" TagName="HeaderPLearning" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>个人学习</title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:HeaderPLearning ID="HeaderPLearning1" runat="server" />
    </form>
</body>
</html>
