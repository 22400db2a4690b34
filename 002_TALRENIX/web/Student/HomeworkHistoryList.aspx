<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_HomeworkHistoryList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void ObjectDataSource2_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["exerciseId"] = new Guid((string)e.InputParameters["exerciseId"]);
    }
</script>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="ObjectDataSource2" AutoGenerateRows="false" OnDataBound="DetailsView1_DataBound">
        <Fields>
            <asp:BoundField HeaderText="作业" DataField="ExerciseName" />
            <asp:BoundField HeaderText="说明" DataField="ExerciseDesc" />
            <asp:BoundField HeaderText="开始日期" DataField="StartDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="结束日期" DataField="EndDate" DataFormatString="{0:yyyy-MM-dd}" HtmlEncode="false" />
            <asp:BoundField HeaderText="最多提交次数" DataField="MaxTimesOfTrying" />
            <asp:TemplateField HeaderText="查看答案的条件">
                <ItemTemplate><asp:Label ID="lblShowAnswerCondition" runat="server" /></ItemTemplate>
            </asp:TemplateField>
        </Fields>
    </asp:DetailsView>
    <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="false" OnRowDataBound="GridView1_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate><asp:Label ID="lblDescription" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="客观题得分">
                <ItemTemplate><asp:Label ID="Label_ObjectiveScore" runat="server" Text='<%# Eval("ObjectiveScore") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="主观题得分">
                <ItemTemplate><asp:Label ID="Label_SubjectiveScore" runat="server" Text='<%# Eval("SubjectiveScore") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="状态">
                <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("State") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="提交时间">
                <ItemTemplate><asp:Label ID="lblSubmitTime" runat="server" Text='<%# Eval("SubmitTime", "{0:yyyy-MM-dd HH:mm}") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="评阅时间">
                <ItemTemplate><asp:Label ID="lblMarkTime" runat="server" Text='<%# Eval("MarkTime", "{0:yyyy-MM-dd HH:mm}") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:HyperLink ID="hl_Review" runat="server" Text="回顾" Target="_blank" NavigateUrl='<%# "HomeworkHistoryReview.aspx?HomeworkID=" + Eval("HomeworkId") %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.HomeworkLogic" SelectMethod="GetPagedList" OnSelecting="ObjectDataSource1_Selecting">
        <SelectParameters>
            <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
            <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
            <asp:Parameter Name="sortExpression" Type="String" />
            <asp:Parameter Name="criteria" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="ObjectDataSource2" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic" SelectMethod="GetExerciseById" OnSelecting="ObjectDataSource2_Selecting">
        <SelectParameters>
            <asp:QueryStringParameter Name="exerciseId" QueryStringField="ExerciseID" DbType="Guid" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
