<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_HomeworkHistoryList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="ExerciseName" runat="server" />
        <asp:Label ID="ExerciseType" runat="server" />
        <asp:Label ID="ExerciseDesc" runat="server" />
        <asp:Label ID="ExerciseDate" runat="server" />
        <asp:Label ID="PaperLimitingTime" runat="server" />
        <asp:Label ID="MaxTimesOfTrying" runat="server" />
        <asp:Label ID="PassScore" runat="server" />
        <asp:Label ID="lblShowAnswerCondition" runat="server" />
        <asp:GridView ID="GridView1" runat="server" />
    </form>
</body>
</html>
