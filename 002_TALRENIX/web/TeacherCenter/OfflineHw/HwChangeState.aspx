<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_HwChangeState" %>
<%@ Register Src="~/TeacherCenter/OfflineHw/Controls/ChangeState.ascx" TagName="ChangeState" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>离线作业状态</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:RadioButtonList ID="rblState" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblState_SelectedIndexChanged">
            <asp:ListItem Value="1" Selected="True">已启用</asp:ListItem>
            <asp:ListItem Value="-1">已关闭</asp:ListItem>
        </asp:RadioButtonList>
        <uc1:ChangeState ID="ChangeState1" runat="server" />
    </form>
</body>
</html>
