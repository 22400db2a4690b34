<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_CourseExerciseList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="GridViewList" runat="server" OnRowDataBound="GridViewList_RowDataBound" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="lbtn_View" runat="server" Text="查看" NavigateUrl='<%# "~/TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoView.aspx?CourseExerciseID=" + Eval("CourseExerciseID") %>' />
                <asp:HyperLink ID="lbtn_ExerciseTestpaperList" runat="server" Text="试卷列表" NavigateUrl='<%# "~/TeacherCenter/OnLineJob/TestPaper/TestPaperList.aspx?ExerciseID=" + Eval("ExerciseID") %>' />
                <asp:HyperLink ID="lbtn_Edit" runat="server" Text="编辑" Enabled="false" NavigateUrl='<%# "~/TeacherCenter/OnLineJob/CourseExercise/CourseExerciseEdit.aspx?CourseExerciseID=" + Eval("CourseExerciseID") %>' />
                <asp:HyperLink ID="lbtn_Delete" runat="server" Text="删除" Enabled="false" NavigateUrl='<%# "~/TeacherCenter/OnLineJob/CourseExercise/CourseExerciseInfoDelete.aspx?CourseExerciseID=" + Eval("CourseExerciseID") %>' />
                <asp:HyperLink ID="lbtn_HomeWork" runat="server" Text="作业批改" Enabled="false" NavigateUrl='<%# "~/TeacherCenter/OnLineJob/StudentHomeWork/StudentList.aspx?CourseExerciseID=" + Eval("CourseExerciseID") %>' />
                <asp:LinkButton ID="btn_State" runat="server" Text="发布" Enabled="false" CommandArgument='<%# Eval("CourseExerciseID") %>' CommandName='<%# Eval("State") %>' OnCommand="btn_State_OnCommand" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Label ID="LabNo" runat="server" />
<asp:Label ID="LabExerciseName" runat="server" />
<div id="option" runat="server"></div>
<asp:HyperLink ID="btn_Add" runat="server" Text="添加作业" />
