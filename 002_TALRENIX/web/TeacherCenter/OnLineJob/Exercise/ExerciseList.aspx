<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_ExerciseList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="课程作业编号" DataField="CourseExerciseID" />
                <asp:BoundField HeaderText="作业编号" DataField="ExerciseID" />
                <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
                <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
                <asp:BoundField HeaderText="作业类型" DataField="ExerciseType" />
                <asp:BoundField HeaderText="组卷方式" DataField="PaperBuildingMode" />
                <asp:BoundField HeaderText="开始时间" DataField="StartDate" />
                <asp:BoundField HeaderText="结束时间" DataField="EndDate" />
                <asp:BoundField HeaderText="最多提交次数" DataField="MaxTimesOfTrying" />
                <asp:BoundField HeaderText="限时" DataField="PaperLimitingTime" />
                <asp:BoundField HeaderText="及格分数" DataField="PassScore" />
                <asp:BoundField HeaderText="状态" DataField="State" />
                <asp:BoundField HeaderText="创建人" DataField="CreateName" />
                <asp:BoundField HeaderText="创建时间" DataField="CreateTime" />
                <asp:BoundField HeaderText="策略课程编号" DataField="RuleCourseID" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="lbtn_ExerciseCourseChoose" runat="server" Text="选择课程" CommandArgument='<%# Eval("ExerciseID") %>' OnCommand="lbtn_ExerciseCourseChoose_Command" />
                        <asp:Button ID="btn_State" runat="server" Text="启用/关闭" CommandArgument='<%# Eval("CourseExerciseID") %>' CommandName='<%# Eval("State") %>' OnCommand="btn_State_OnCommand" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        院校：<asp:DropDownList ID="ddl_University" runat="server" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" AutoPostBack="true" />
        课程：<asp:DropDownList ID="ddl_CourseName" runat="server" />
        <asp:HyperLink ID="btn_Add" runat="server" Text="添加作业" />
        组卷方式：<asp:DropDownList ID="ddl_PaperMode" runat="server" />
        作业类型：<asp:DropDownList ID="ddl_ExerciseType" runat="server" />
        <asp:Button ID="btn_Query" runat="server" Text="查询" OnClick="Query_Click" />
    </form>
</body>
</html>
