<%@ Page Language="C#" AutoEventWireup="true" Inherits="TALRENIX.LMS.WebBase.UserRequestLogBegin" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title></title>
    <script type="text/javascript">
        window.onunload = function () {
            new Image().src = 'UserRequestLogEnd.aspx?RequestPageID=<%= RequestPageID %>';
        };
    </script>
</head>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
