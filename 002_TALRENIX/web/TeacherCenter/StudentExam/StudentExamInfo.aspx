<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_StudentExam_StudentExamInfo" %>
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
                <asp:BoundField HeaderText="序号" DataField="num" />
                <asp:BoundField HeaderText="考试科目" DataField="Subjectname" />
                <asp:BoundField HeaderText="试卷类型" DataField="papertype" />
                <asp:BoundField HeaderText="考试场次" DataField="scenename" />
                <asp:BoundField HeaderText="考试时间" DataField="exambtime" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
    </form>
</body>
</html>
