<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Student_StudentCourseExercist" %>
<asp:HyperLink ID="hl_RenviToWork" runat="server" Text="进入作业系统" Target="_blank" />
<asp:GridView ID="gv_StudentHomework" runat="server" DataSourceID="ds_StudentHomework" AutoGenerateColumns="false" OnRowDataBound="gv_StudentHomework_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="序号">
            <ItemTemplate><asp:Label ID="lblRowNum" runat="server" Text='<%# Container.DataItemIndex + 1 %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="作业" DataField="ExerciseName" />
        <asp:TemplateField HeaderText="起止时间">
            <ItemTemplate>
                <asp:Label ID="lb_StartDate" runat="server" Text='<%# Eval("StartDate", "{0:yyyy-MM-dd}") %>' /> 至
                <asp:Label ID="lb_EndDate" runat="server" Text='<%# Eval("EndDate", "{0:yyyy-MM-dd}") %>' />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="限时（分钟）">
            <ItemTemplate><asp:Label ID="lblPaperLimitingTime" runat="server" Text='<%# Eval("PaperLimitingTime") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="已交/最多次数">
            <ItemTemplate>
                <asp:Label ID="lblSubmitCount" runat="server" Text='<%# Eval("SubmitCount") %>' />/<asp:Label ID="lblMaxTimesOfTrying" runat="server" Text='<%# Eval("MaxTimesOfTrying") %>' />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="最高分">
            <ItemTemplate><%# Eval("MaxScore") %><asp:Label ID="lblPaperBuildingMode" runat="server" Visible="false" Text='<%# Eval("PaperBuildingMode") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="hl_DoHomework" runat="server" Text="做作业" NavigateUrl='<%# "~/Student/Homework.aspx?ExerciseID=" + Eval("ExerciseId") %>' />
                <asp:HyperLink ID="hl_ViewHomeworkHistory" runat="server" Text="作业历史" Enabled="false" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:ObjectDataSource ID="ds_StudentHomework" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.StudentHomeworkLogic" SelectMethod="GetStudentHomework" OnSelecting="ds_StudentHomework_Selecting">
    <SelectParameters>
        <asp:Parameter Name="CourseID" Type="Int32" />
        <asp:Parameter Name="StudentCode" Type="String" />
        <asp:Parameter Name="exerciseType" Type="Int32" DefaultValue="-1" />
        <asp:Parameter Name="paperMode" Type="Int32" DefaultValue="-1" />
        <asp:Parameter Name="homeworkState" Type="Int32" DefaultValue="-1" />
    </SelectParameters>
</asp:ObjectDataSource>
