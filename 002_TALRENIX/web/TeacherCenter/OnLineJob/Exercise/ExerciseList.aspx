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
        <asp:GridView ID="GridViewList" runat="server">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="lbtn_ExerciseCourseChoose" runat="server" Text="选择课程" CommandArgument='<%# Eval("ExerciseID") %>' OnCommand="lbtn_ExerciseCourseChoose_Command" />
                        <asp:Button ID="btn_State" runat="server" Text="更改状态" CommandArgument='<%# Eval("CourseExerciseID") %>' CommandName='<%# Eval("State") %>' OnCommand="btn_State_OnCommand" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:DropDownList ID="ddl_University" runat="server" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddl_CourseName" runat="server" />
        <asp:HyperLink ID="btn_Add" runat="server" Text="新增作业" />
        <asp:DropDownList ID="ddl_PaperMode" runat="server" />
        <asp:DropDownList ID="ddl_ExerciseType" runat="server" />
    </form>
</body>
</html>
