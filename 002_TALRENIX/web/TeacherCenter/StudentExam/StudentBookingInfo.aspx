<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentExam_StudentBookingInfo" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblBatchID" runat="server" />
        <asp:Label ID="lblTeacherID" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        课程：<asp:DropDownList ID="CourseID" runat="server" />
        <asp:GridView ID="gwExamPlan" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="学习中心" DataField="LcenterName" />
                <asp:BoundField HeaderText="层次" DataField="LevelName" />
                <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
                <asp:BoundField HeaderText="预约人数" DataField="countnum" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    </form>
</body>
</html>
