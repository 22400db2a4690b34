<%@ Page Language="C#" AutoEventWireup="true" Inherits="Inquiry_resarch" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>调查</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="divCard"></div>
        <script type="text/javascript">
            var xhr = new XMLHttpRequest();
            xhr.open('GET', 'GetCard.aspx', true);
            xhr.onreadystatechange = function () { if (xhr.readyState == 4 && xhr.status == 200) document.getElementById('divCard').innerHTML = xhr.responseText; };
            xhr.send(null);
        </script>
    </form>
</body>
</html>
