<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_OpenCourseList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>公开课程</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblCourseClassName" runat="server" /></h3>
        <asp:GridView ID="gwCourseWare" runat="server" AutoGenerateColumns="false" EmptyDataText="暂无课程">
            <Columns>
                <asp:HyperLinkField HeaderText="课程" DataTextField="CourseName" DataNavigateUrlFields="UPBUILDCOURSEID" DataNavigateUrlFormatString="OpenCourseWareList.aspx?CourseID={0}" />
                <asp:BoundField HeaderText="学校" DataField="UniversityName" />
                <asp:BoundField HeaderText="说明" DataField="REMARK" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
