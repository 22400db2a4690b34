<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThesisCoachView" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>教师评语</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><th>姓名：</th><td><asp:Label ID="lblRealName" runat="server" /></td></tr>
            <tr><th>学号：</th><td><asp:Label ID="lblStudentCode" runat="server" /></td></tr>
        </table>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="环节" DataField="tachename" />
                <asp:BoundField HeaderText="评阅次数" DataField="readwritenum" />
                <asp:BoundField HeaderText="提交日期" DataField="finallysubmittime" />
                <asp:BoundField HeaderText="评语日期" DataField="teacherremarktime" />
                <asp:TemplateField HeaderText="环节成绩">
                    <ItemTemplate><%# GetMark(Eval("graderectype"), Eval("tachemark")) %></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField HeaderText="教师评语" DataField="teacherremark" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
