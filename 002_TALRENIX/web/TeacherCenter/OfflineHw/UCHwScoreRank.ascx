<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_UCHwScoreRank" %>
<asp:GridView ID="GridViewScoreRank" runat="server" AutoGenerateColumns="false" DataSourceID="ObjectDataSourceScoreRank" OnRowDataBound="GridViewScoreRank_RowDataBound">
    <Columns>
        <asp:BoundField HeaderText="成绩段" DataField="ScoreRank" />
        <asp:BoundField HeaderText="人数" DataField="StudentCount" />
        <asp:TemplateField HeaderText="比例"><ItemTemplate><asp:Label ID="LabelRankPercent" runat="server" Text='<%# Eval("RankPercent") + "%" %>' /></ItemTemplate></asp:TemplateField>
        <asp:TemplateField HeaderText="累计"><ItemTemplate><asp:Label ID="LabelStudentCountSum" runat="server" /></ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ObjectDataSourceScoreRank" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OfflineHw.OfflineHwStatisticLogic" SelectMethod="GetHomeworkScoreRank">
    <SelectParameters><asp:QueryStringParameter Name="homeworkId" QueryStringField="JobID" Type="Int32" /></SelectParameters>
</asp:ObjectDataSource>
