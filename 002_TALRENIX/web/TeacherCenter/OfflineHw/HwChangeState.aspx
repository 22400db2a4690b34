<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_HwChangeState" %>
<%@ Register Src="~/TeacherCenter/OnLineJob/Controls/ChangeState.ascx" TagName="ChangeState" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ChangeState ID="ChangeState1" runat="server" />
        <asp:RadioButtonList ID="rblState" runat="server" OnSelectedIndexChanged="rblState_SelectedIndexChanged" AutoPostBack="true" />
    </form>
</body>
</html>
