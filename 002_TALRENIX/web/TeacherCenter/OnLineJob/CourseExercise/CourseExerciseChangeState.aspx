<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_CourseExercise_CourseExerciseChangeState" %>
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
        <asp:RadioButtonList ID="rblState" runat="server" OnSelectedIndexChanged="rblState_SelectedIndexChanged" AutoPostBack="true">
            <asp:ListItem Value="0" Selected="True">已关闭</asp:ListItem>
            <asp:ListItem Value="1">已启用</asp:ListItem>
        </asp:RadioButtonList>
    </form>
</body>
</html>
