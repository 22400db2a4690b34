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
        <asp:GridView ID="GridViewList" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:DropDownList ID="ddl_University" runat="server" OnSelectedIndexChanged="ddl_University_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="ddl_CourseName" runat="server" />
        <asp:HyperLink ID="btn_Add" runat="server" Text="新增作业" />
        <asp:DropDownList ID="ddl_PaperMode" runat="server" />
        <asp:DropDownList ID="ddl_ExerciseType" runat="server" />
        <asp:LinkButton ID="lbtn_ExerciseCourseChoose" runat="server" Text="选择课程" OnCommand="lbtn_ExerciseCourseChoose_Command" />
        <asp:Button ID="btn_State" runat="server" Text="更改状态" OnCommand="btn_State_OnCommand" />
    </form>
</body>
</html>
