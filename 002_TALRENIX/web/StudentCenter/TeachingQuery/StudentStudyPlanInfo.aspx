<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentStudyPlanInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormViewCredit" runat="server">
            <ItemTemplate>
                <%# Eval("universityname") %> <%# Eval("name") %><br />
                层次：<%# Eval("levelname") %> 专业：<%# Eval("currentspecialityname") %><br />
                入学批次：<%# Eval("recruitbatchcode") %> 学籍批次：<%# Eval("stustatusbatchcode") %> 当前学期：<%# Eval("currentterm") %>
            </ItemTemplate>
        </asp:FormView>
        <asp:GridView ID="GridViewCourseInfo" runat="server" OnRowDataBound="GridViewCourseInfo_RowDataBound" OnSelectedIndexChanged="GridViewCourseInfo_SelectedIndexChanged" />
    </form>
</body>
</html>
