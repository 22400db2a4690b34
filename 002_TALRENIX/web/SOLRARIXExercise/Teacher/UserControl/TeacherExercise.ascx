<%@ Control Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_Teacher_UserControl_TeacherExercise" %>
<asp:HyperLink ID="btn_AddExercise" runat="server" Text="增加作业" />
<asp:Button ID="btn_Refresh" runat="server" Text="刷新" OnClick="btn_Refresh_Click" />
<asp:GridView ID="GV_ExerciseList" runat="server" DataSourceID="DS_ExerciseList" AutoGenerateColumns="false" AllowPaging="true" PageSize="15" OnRowDataBound="GV_ExerciseList_RowDataBound" OnPageIndexChanging="GV_ExerciseList_PageIndexChanging">
    <Columns>
        <asp:TemplateField HeaderText="作业名称">
            <ItemTemplate><asp:HyperLink ID="hl_Read" runat="server" Text='<%# Eval("ExerciseName") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="起止日期">
            <ItemTemplate><asp:Label ID="Label2" runat="server" Text='<%# Eval("StartDate", "{0:yyyy-MM-dd}") + " 至 " + Eval("EndDate", "{0:yyyy-MM-dd}") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="抽题方式">
            <ItemTemplate><asp:Label ID="lab_PaperMode" runat="server" Text='<%# getStringPaperMode((int)Eval("PaperBuildingMode")) %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="提交/评阅">
            <ItemTemplate><asp:Label ID="Label1" runat="server" Text='<%# Eval("SubmmitNum") + "/" + Eval("MarkNum") %>' /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="状态">
            <ItemTemplate>
                <asp:Label ID="lb_State" runat="server" Text='<%# Eval("State") %>' />
                <asp:LinkButton ID="lb_OpenClose" runat="server" CommandArgument='<%# Eval("ExerciseId") + "#" + Eval("State") %>' OnCommand="lb_OpenClose_Command" Visible="<%# _pVisible %>" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField HeaderText="限时">
            <ItemTemplate><asp:Label ID="lb_PaperLimitingTime" runat="server" Text='<%# Eval("PaperLimitingTime") %>' /><asp:Label ID="lb_Minite" runat="server" Text="分钟" /></ItemTemplate>
        </asp:TemplateField>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:HyperLink ID="hl_Modify" runat="server" Text="修改" Visible="<%# _pVisible %>" />
                <asp:LinkButton ID="lb_Delete" runat="server" Text="删除" CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="lb_Delete_Command" Visible='<%# _pVisible && allowDelete(Eval("ExerciseId").ToString()) %>' OnClientClick="return confirm('确定删除？');" />
                <asp:HyperLink ID="hl_TestPaper" runat="server" Text="试卷" />
                <asp:HyperLink ID="hl_Mark" runat="server" Text="批阅" />
            </ItemTemplate>
        </asp:TemplateField>
    </Columns>
    <PagerTemplate>
        <asp:LinkButton ID="FirstPageTb_e_OffLineJob" runat="server" CommandName="Page" CommandArgument="First" Text="首页" />
        <asp:LinkButton ID="PreviousPageTb_e_OffLineJob" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
        <asp:LinkButton ID="NextPageTb_e_OffLineJob" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
        <asp:LinkButton ID="LastPageTb_e_OffLineJob" runat="server" CommandName="Page" CommandArgument="Last" Text="末页" />
        <asp:Label ID="PageInfoTb_e_OffLineJob" runat="server" Text='<%# (GV_ExerciseList.PageIndex + 1) + "/" + GV_ExerciseList.PageCount %>' />
        <asp:TextBox ID="PageGoIndexTb_e_OffLineJob" runat="server" Columns="3" />
        <asp:Button ID="PageGoTb_e_OffLineJob" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
    </PagerTemplate>
</asp:GridView>
<asp:ObjectDataSource ID="DS_ExerciseList" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXTeacherExercise.TeacherExerciseLogic" SelectMethod="GetExerciseListByTeacher" OnSelecting="DS_ExerciseList_Selecting">
    <SelectParameters>
        <asp:Parameter Name="courseId" Type="Int32" />
        <asp:Parameter Name="teacherId" Type="Int32" />
        <asp:Parameter Name="exerciseType" Type="Int32" DefaultValue="-1" />
        <asp:Parameter Name="paperMode" Type="Int32" DefaultValue="-1" />
        <asp:Parameter Name="criteria" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
        <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
        <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
        <asp:Parameter Name="sortExpression" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
    </SelectParameters>
</asp:ObjectDataSource>
