<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Student_ExerciseNotVisitedList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gv_StudentHomework" runat="server" DataSourceID="ds_StudentHomework" AutoGenerateColumns="false" OnRowDataBound="gv_StudentHomework_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="课程">
                <ItemTemplate><asp:Label ID="lblCourseName" runat="server" /></ItemTemplate>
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
            <asp:TemplateField HeaderText="最多次数">
                <ItemTemplate><asp:Label ID="lblMaxTimesOfTrying" runat="server" Text='<%# Eval("MaxTimesOfTrying") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate><asp:HyperLink ID="hl_DoHomework" runat="server" Text="去做作业" NavigateUrl='<%# "~/Student/Homework.aspx?ExerciseID=" + Eval("ExerciseId") %>' /></ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ObjectDataSource ID="ds_StudentHomework" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseLogic" SelectMethod="GetStudentNotVisitedList" OnSelecting="ds_StudentHomework_Selecting">
        <SelectParameters>
            <asp:Parameter Name="StudentCode" Type="String" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
