<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_p_learning_play" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>播放</title>
    <script type="text/javascript">
        function callplay(url, type) {
            var player = document.getElementById('player');
            player.innerHTML = '<embed src="' + url.replace(/"/g, '&quot;') + '" autostart="true" width="640" height="480"></embed>';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <div id="player"></div>
        <asp:Literal ID="Literal1" runat="server" />
    </form>
</body>
</html>
