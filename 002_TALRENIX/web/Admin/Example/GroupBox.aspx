<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Example_GroupBox" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>分组框示例</title>
</head>
<body>
    <form id="form1" runat="server">
        <fieldset>
            <legend>分组框</legend>
        </fieldset>
    </form>
</body>
</html>
