<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ExerciseCourseList" %>
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="CourseExerciseID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
        <asp:TemplateField>
            <ItemTemplate>
                <asp:Button ID="btn_State" runat="server" Text="启用/关闭" CommandArgument='<%# Eval("CourseExerciseID") %>' CommandName='<%# Eval("State") %>' OnCommand="btn_State_OnCommand" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
</asp:GridView>
<asp:GridView ID="GridViewListOthers" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="课程作业编号" DataField="CourseExerciseID" />
        <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
        <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
        <asp:BoundField HeaderText="开始时间" DataField="StartDate" />
        <asp:BoundField HeaderText="结束时间" DataField="EndDate" />
        <asp:BoundField HeaderText="状态" DataField="State" />
    </Columns>
</asp:GridView>
全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
