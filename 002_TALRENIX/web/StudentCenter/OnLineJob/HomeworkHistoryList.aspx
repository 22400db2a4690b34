<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_HomeworkHistoryList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>作业历史</title>
</head>
<body>
    <form id="form1" runat="server">
        作业名称：<asp:Label ID="ExerciseName" runat="server" /><br />
        作业类型：<asp:Label ID="ExerciseType" runat="server" /><br />
        作业说明：<asp:Label ID="ExerciseDesc" runat="server" /><br />
        <asp:Label ID="ExerciseDate" runat="server" /><br />
        限时：<asp:Label ID="PaperLimitingTime" runat="server" /><br />
        可做次数：<asp:Label ID="MaxTimesOfTrying" runat="server" /><br />
        及格分：<asp:Label ID="PassScore" runat="server" /><br />
        显示答案：<asp:Label ID="lblShowAnswerCondition" runat="server" />
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" EmptyDataText="没有作业记录">
            <Columns>
                <asp:BoundField DataField="BeginTime" HeaderText="开始时间" />
                <asp:BoundField DataField="SubmitTime" HeaderText="提交时间" />
                <asp:BoundField DataField="ObjectiveScore" HeaderText="客观题得分" />
                <asp:BoundField DataField="SubjectiveScore" HeaderText="主观题得分" />
                <asp:BoundField DataField="MarkTime" HeaderText="批改时间" />
                <asp:HyperLinkField Text="查看" HeaderText="操作" DataNavigateUrlFields="HomeworkId" DataNavigateUrlFormatString="~/Student/HomeworkHistoryReview.aspx?HomeworkID={0}" Target="_blank" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
