<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarWindow" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>任务</title>
    <script type="text/javascript">
        function submits() { return true; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= strTitle %></h3>
        <div style="display:none"><asp:Label ID="lblKey" runat="server" /><asp:Label ID="lblWorkStyle" runat="server" /></div>
        <p>主题：<asp:TextBox ID="txtTitle" runat="server" Columns="50" /></p>
        <p>开始：<asp:TextBox ID="txtBeginDate" runat="server" Columns="10" />
            <asp:DropDownList ID="ddlBeginTime" runat="server">
                <asp:ListItem Value="00:00">00:00</asp:ListItem>
                <asp:ListItem Value="00:30">00:30</asp:ListItem>
                <asp:ListItem Value="01:00">01:00</asp:ListItem>
                <asp:ListItem Value="01:30">01:30</asp:ListItem>
                <asp:ListItem Value="02:00">02:00</asp:ListItem>
                <asp:ListItem Value="02:30">02:30</asp:ListItem>
                <asp:ListItem Value="03:00">03:00</asp:ListItem>
                <asp:ListItem Value="03:30">03:30</asp:ListItem>
                <asp:ListItem Value="04:00">04:00</asp:ListItem>
                <asp:ListItem Value="04:30">04:30</asp:ListItem>
                <asp:ListItem Value="05:00">05:00</asp:ListItem>
                <asp:ListItem Value="05:30">05:30</asp:ListItem>
                <asp:ListItem Value="06:00">06:00</asp:ListItem>
                <asp:ListItem Value="06:30">06:30</asp:ListItem>
                <asp:ListItem Value="07:00">07:00</asp:ListItem>
                <asp:ListItem Value="07:30">07:30</asp:ListItem>
                <asp:ListItem Value="08:00">08:00</asp:ListItem>
                <asp:ListItem Value="08:30">08:30</asp:ListItem>
                <asp:ListItem Value="09:00">09:00</asp:ListItem>
                <asp:ListItem Value="09:30">09:30</asp:ListItem>
                <asp:ListItem Value="10:00">10:00</asp:ListItem>
                <asp:ListItem Value="10:30">10:30</asp:ListItem>
                <asp:ListItem Value="11:00">11:00</asp:ListItem>
                <asp:ListItem Value="11:30">11:30</asp:ListItem>
                <asp:ListItem Value="12:00">12:00</asp:ListItem>
                <asp:ListItem Value="12:30">12:30</asp:ListItem>
                <asp:ListItem Value="13:00">13:00</asp:ListItem>
                <asp:ListItem Value="13:30">13:30</asp:ListItem>
                <asp:ListItem Value="14:00">14:00</asp:ListItem>
                <asp:ListItem Value="14:30">14:30</asp:ListItem>
                <asp:ListItem Value="15:00">15:00</asp:ListItem>
                <asp:ListItem Value="15:30">15:30</asp:ListItem>
                <asp:ListItem Value="16:00">16:00</asp:ListItem>
                <asp:ListItem Value="16:30">16:30</asp:ListItem>
                <asp:ListItem Value="17:00">17:00</asp:ListItem>
                <asp:ListItem Value="17:30">17:30</asp:ListItem>
                <asp:ListItem Value="18:00">18:00</asp:ListItem>
                <asp:ListItem Value="18:30">18:30</asp:ListItem>
                <asp:ListItem Value="19:00">19:00</asp:ListItem>
                <asp:ListItem Value="19:30">19:30</asp:ListItem>
                <asp:ListItem Value="20:00">20:00</asp:ListItem>
                <asp:ListItem Value="20:30">20:30</asp:ListItem>
                <asp:ListItem Value="21:00">21:00</asp:ListItem>
                <asp:ListItem Value="21:30">21:30</asp:ListItem>
                <asp:ListItem Value="22:00">22:00</asp:ListItem>
                <asp:ListItem Value="22:30">22:30</asp:ListItem>
                <asp:ListItem Value="23:00">23:00</asp:ListItem>
                <asp:ListItem Value="23:30">23:30</asp:ListItem>
            </asp:DropDownList></p>
        <p>结束：<asp:TextBox ID="txtEndDate" runat="server" Columns="10" />
            <asp:DropDownList ID="ddlEndTime" runat="server">
                <asp:ListItem Value="00:00">00:00</asp:ListItem>
                <asp:ListItem Value="00:30">00:30</asp:ListItem>
                <asp:ListItem Value="01:00">01:00</asp:ListItem>
                <asp:ListItem Value="01:30">01:30</asp:ListItem>
                <asp:ListItem Value="02:00">02:00</asp:ListItem>
                <asp:ListItem Value="02:30">02:30</asp:ListItem>
                <asp:ListItem Value="03:00">03:00</asp:ListItem>
                <asp:ListItem Value="03:30">03:30</asp:ListItem>
                <asp:ListItem Value="04:00">04:00</asp:ListItem>
                <asp:ListItem Value="04:30">04:30</asp:ListItem>
                <asp:ListItem Value="05:00">05:00</asp:ListItem>
                <asp:ListItem Value="05:30">05:30</asp:ListItem>
                <asp:ListItem Value="06:00">06:00</asp:ListItem>
                <asp:ListItem Value="06:30">06:30</asp:ListItem>
                <asp:ListItem Value="07:00">07:00</asp:ListItem>
                <asp:ListItem Value="07:30">07:30</asp:ListItem>
                <asp:ListItem Value="08:00">08:00</asp:ListItem>
                <asp:ListItem Value="08:30">08:30</asp:ListItem>
                <asp:ListItem Value="09:00">09:00</asp:ListItem>
                <asp:ListItem Value="09:30">09:30</asp:ListItem>
                <asp:ListItem Value="10:00">10:00</asp:ListItem>
                <asp:ListItem Value="10:30">10:30</asp:ListItem>
                <asp:ListItem Value="11:00">11:00</asp:ListItem>
                <asp:ListItem Value="11:30">11:30</asp:ListItem>
                <asp:ListItem Value="12:00">12:00</asp:ListItem>
                <asp:ListItem Value="12:30">12:30</asp:ListItem>
                <asp:ListItem Value="13:00">13:00</asp:ListItem>
                <asp:ListItem Value="13:30">13:30</asp:ListItem>
                <asp:ListItem Value="14:00">14:00</asp:ListItem>
                <asp:ListItem Value="14:30">14:30</asp:ListItem>
                <asp:ListItem Value="15:00">15:00</asp:ListItem>
                <asp:ListItem Value="15:30">15:30</asp:ListItem>
                <asp:ListItem Value="16:00">16:00</asp:ListItem>
                <asp:ListItem Value="16:30">16:30</asp:ListItem>
                <asp:ListItem Value="17:00">17:00</asp:ListItem>
                <asp:ListItem Value="17:30">17:30</asp:ListItem>
                <asp:ListItem Value="18:00">18:00</asp:ListItem>
                <asp:ListItem Value="18:30">18:30</asp:ListItem>
                <asp:ListItem Value="19:00">19:00</asp:ListItem>
                <asp:ListItem Value="19:30">19:30</asp:ListItem>
                <asp:ListItem Value="20:00">20:00</asp:ListItem>
                <asp:ListItem Value="20:30">20:30</asp:ListItem>
                <asp:ListItem Value="21:00">21:00</asp:ListItem>
                <asp:ListItem Value="21:30">21:30</asp:ListItem>
                <asp:ListItem Value="22:00">22:00</asp:ListItem>
                <asp:ListItem Value="22:30">22:30</asp:ListItem>
                <asp:ListItem Value="23:00">23:00</asp:ListItem>
                <asp:ListItem Value="23:30">23:30</asp:ListItem>
            </asp:DropDownList>
            <asp:CheckBox ID="chkIsAllDay" runat="server" Text="全天" /></p>
        <p>级别：<asp:RadioButtonList ID="rblLevel" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="高">高</asp:ListItem>
                <asp:ListItem Value="低" Selected="True">低</asp:ListItem>
            </asp:RadioButtonList></p>
        <p>内容：<br /><textarea name="Edit" rows="8" cols="60"><%= strContent %></textarea></p>
        <asp:LinkButton ID="lbtnSave" runat="server" Text="保存" OnClick="lbtnSave_Click" />
    </form>
</body>
</html>
