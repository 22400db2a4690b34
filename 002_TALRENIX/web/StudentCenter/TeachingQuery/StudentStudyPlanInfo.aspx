<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingQuery_StudentStudyPlanInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:FormView ID="FormViewCredit" runat="server" />
        <asp:GridView ID="GridViewCourseInfo" runat="server" OnRowDataBound="GridViewCourseInfo_RowDataBound" OnSelectedIndexChanged="GridViewCourseInfo_SelectedIndexChanged" />
    </form>
</body>
</html>
