<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_StudentList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>学生作业</title>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            学习中心：<asp:TextBox ID="txt_LCenterName" runat="server" />
            状态：<asp:DropDownList ID="ddl_HomeworkState" runat="server">
                <asp:ListItem Value="0">全部</asp:ListItem>
                <asp:ListItem Value="1">已提交</asp:ListItem>
                <asp:ListItem Value="2">未提交</asp:ListItem>
            </asp:DropDownList>
            <asp:DropDownList ID="ddl_StudentInfoType" runat="server">
                <asp:ListItem Value="1">学号</asp:ListItem>
                <asp:ListItem Value="2">姓名</asp:ListItem>
            </asp:DropDownList>
            <asp:TextBox ID="txt_StudentInfo" runat="server" />
            <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
            <asp:Button ID="btn_Back" runat="server" Text="返回" OnClick="btn_Back_Click" />
        </div>
        <asp:GridView ID="gv_StudentList" runat="server" DataSourceID="ds_StudentList" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnRowDataBound="gv_StudentList_RowDataBound" OnPageIndexChanging="GridViewTb_e_OffLineJob_PageIndexChanging">
            <Columns>
                <asp:BoundField HeaderText="登录名" DataField="LoginName" />
                <asp:BoundField HeaderText="学号" DataField="StudentCode" />
                <asp:BoundField HeaderText="姓名" DataField="RealName" />
                <asp:BoundField HeaderText="学习中心" DataField="LcenterName" />
                <asp:BoundField HeaderText="客观题" DataField="ObjectiveScore" />
                <asp:BoundField HeaderText="主观题" DataField="SubjectiveScore" />
                <asp:BoundField HeaderText="提交时间" DataField="SubmitTime" DataFormatString="{0:yyyy-MM-dd HH:mm}" HtmlEncode="false" />
                <asp:HyperLinkField Text="评阅" DataNavigateUrlFields="HomeworkId" DataNavigateUrlFormatString="~/SOLRARIXExercise/Teacher/MarkExercise.aspx?HomeworkID={0}" Target="_blank" />
            </Columns>
            <PagerTemplate>
                <asp:LinkButton ID="PrevLinkButton" runat="server" CommandName="Page" CommandArgument="Prev" Text="上一页" />
                <asp:LinkButton ID="NextLinkButton" runat="server" CommandName="Page" CommandArgument="Next" Text="下一页" />
                <asp:TextBox ID="PageGoIndexTb_e_OffLineJob" runat="server" Columns="3" />
                <asp:LinkButton ID="GoLinkButton" runat="server" CommandName="Page" CommandArgument="0" Text="转到" />
            </PagerTemplate>
        </asp:GridView>
        <asp:ObjectDataSource ID="ds_StudentList" runat="server" TypeName="SOLRARIX.SOLRARIXExerciseBusinessLogic.SOLRARIXExercise.ExerciseStudentLogic" SelectMethod="GetPagedList" OnSelecting="ds_StudentList_Selecting">
            <SelectParameters>
                <asp:QueryStringParameter Name="courseId" QueryStringField="CourseID" Type="Int32" DefaultValue="0" />
                <asp:QueryStringParameter Name="exerciseId" QueryStringField="ExerciseID" DbType="Guid" />
                <asp:ControlParameter Name="lcenterName" ControlID="txt_LCenterName" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                <asp:ControlParameter Name="studentInfoType" ControlID="ddl_StudentInfoType" PropertyName="SelectedValue" Type="Int32" />
                <asp:ControlParameter Name="studentInfo" ControlID="txt_StudentInfo" PropertyName="Text" Type="String" ConvertEmptyStringToNull="false" />
                <asp:ControlParameter Name="homeworkState" ControlID="ddl_HomeworkState" PropertyName="SelectedValue" Type="Int32" />
                <asp:Parameter Name="TeacherID" Type="Int32" />
                <asp:Parameter Name="startRowIndex" Type="Int32" DefaultValue="0" />
                <asp:Parameter Name="maximumRows" Type="Int32" DefaultValue="2147483647" />
                <asp:Parameter Name="sortExpression" Type="String" DefaultValue="" ConvertEmptyStringToNull="false" />
            </SelectParameters>
        </asp:ObjectDataSource>
    </form>
</body>
</html>
