<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OnLineJob_Control_StudentCourseExercise" %>
<asp:HyperLink ID="hl_RenviToWork" runat="server" Target="_blank" Text="进入作业" />
<asp:GridView ID="gv_StudentHomework" runat="server" AutoGenerateColumns="false" EmptyDataText="没有作业">
    <Columns>
        <asp:BoundField DataField="ExerciseName" HeaderText="作业名称" />
        <asp:BoundField DataField="StartDate" HeaderText="开始时间" />
        <asp:BoundField DataField="EndDate" HeaderText="截止时间" />
        <asp:BoundField DataField="PaperLimitingTime" HeaderText="限时(分钟)" />
        <asp:BoundField DataField="MaxTimesOfTrying" HeaderText="可做次数" />
        <asp:BoundField DataField="SubmitCount" HeaderText="已做次数" />
        <asp:TemplateField HeaderText="操作">
            <ItemTemplate>
                <asp:HyperLink ID="hlDoHomework" runat="server" Target="_blank" Text="做作业" NavigateUrl='<%# GetHomeWorkUrl(1, Convert.ToInt32(Eval("CourseExerciseID"))) %>' Visible='<%# Convert.ToInt32(Eval("IsCanDoHomework")) == 1 %>' />
                <asp:HyperLink ID="hlHistory" runat="server" Target="_blank" Text="查看" NavigateUrl='<%# GetHomeWorkUrl(2, Convert.ToInt32(Eval("CourseExerciseID"))) %>' />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
