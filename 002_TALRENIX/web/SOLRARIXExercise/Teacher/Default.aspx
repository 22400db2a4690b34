<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_Default" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        院校：<asp:DropDownList ID="ddl_University" runat="server" DataSourceID="ods_UniversityList" DataTextField="UniversityName" DataValueField="UniversityCode" AutoPostBack="true" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" OnDataBound="ddl_University_DataBound" />
        课程：<asp:DropDownList ID="ddl_CourseName" runat="server" />
        类型：<asp:DropDownList ID="ddl_ExerciseType" runat="server" DataSourceID="DS_ExerciseType" DataTextField="Text" DataValueField="Value" AppendDataBoundItems="true">
            <asp:ListItem Value="-1">全部</asp:ListItem>
        </asp:DropDownList>
        抽题方式：<asp:DropDownList ID="ddl_PaperMode" runat="server" DataSourceID="DS_PaperMode" DataTextField="Text" DataValueField="Value" AppendDataBoundItems="true">
            <asp:ListItem Value="-1">全部</asp:ListItem>
        </asp:DropDownList>
        <asp:Button ID="Query" runat="server" Text="查询" OnClick="Query_Click" />
        <asp:Button ID="btn_AddExercise" runat="server" Text="增加作业" OnClick="btn_AddExercise_Click" />
    </div>
    <asp:GridView ID="GV_ExerciseList" runat="server" DataSourceID="DS_ExerciseList" AutoGenerateColumns="false" AllowPaging="true" PageSize="15" OnRowDataBound="GV_ExerciseList_RowDataBound" OnPageIndexChanging="GV_ExerciseList_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="作业名称">
                <ItemTemplate><asp:LinkButton ID="lb_ExerciseName" runat="server" Text='<%# Eval("ExerciseName") %>' CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="lb_ExerciseName_Command" /></ItemTemplate>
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
                    <asp:LinkButton ID="lb_Modify" runat="server" Text="修改" CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="lb_Modify_Command" Visible="<%# _pVisible %>" />
                    <asp:LinkButton ID="lb_Delete" runat="server" Text="删除" CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="lb_Delete_Command" Visible='<%# _pVisible && allowDelete(Eval("ExerciseId").ToString()) %>' OnClientClick="return confirm('确定删除？');" />
                    <asp:LinkButton ID="seePapers" runat="server" Text="试卷" CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="seePapers_Command" />
                    <asp:LinkButton ID="lb_StudentExercise" runat="server" Text="学生作业" CommandArgument='<%# Eval("ExerciseId") %>' OnCommand="lb_StudentExercise_Command" />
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
            <asp:ControlParameter Name="courseId" ControlID="ddl_CourseName" PropertyName="SelectedValue" Type="Int32" DefaultValue="-1" />
            <asp:Parameter Name="teacherId" Type="Int32" />
            <asp:ControlParameter Name="exerciseType" ControlID="ddl_ExerciseType" PropertyName="SelectedValue" Type="Int32" DefaultValue="-1" />
            <asp:ControlParameter Name="paperMode" ControlID="ddl_PaperMode" PropertyName="SelectedValue" Type="Int32" DefaultValue="-1" />
            <asp:Parameter Name="criteria" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
            <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
            <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
            <asp:Parameter Name="sortExpression" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
        </SelectParameters>
    </asp:ObjectDataSource>
    <asp:ObjectDataSource ID="DS_ExerciseType" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_e_ExerciseLogic" SelectMethod="GetExercieTypeDataSource" />
    <asp:ObjectDataSource ID="DS_PaperMode" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.OnlineJob.Online_e_ExerciseLogic" SelectMethod="GePaperModeDataSource" />
    <asp:ObjectDataSource ID="ods_UniversityList" runat="server" TypeName="TALRENIX.LMS.DataAccess.SQLServer.Teaching.UniversityDataAccess" SelectMethod="getUniversitysByTeacherID" OnSelecting="ods_UniversityList_Selecting">
        <SelectParameters>
            <asp:Parameter Name="iTeacherId" Type="Int32" />
        </SelectParameters>
    </asp:ObjectDataSource>
</asp:Content>
