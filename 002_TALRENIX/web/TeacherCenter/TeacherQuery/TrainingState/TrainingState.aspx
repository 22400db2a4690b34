<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_TrainingState_TrainingState" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="Gv_List" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField HeaderText="省份" DataField="Province" />
                <asp:BoundField HeaderText="级别" DataField="LevelName" />
                <asp:BoundField HeaderText="类别" DataField="CityClassName" />
                <asp:BoundField HeaderText="专业编号" DataField="SpecialityID" />
                <asp:BoundField HeaderText="专业" DataField="SpecialityName" />
                <asp:BoundField HeaderText="班级" DataField="ClassName" />
                <asp:BoundField HeaderText="学员数" DataField="LearnerCount" />
                <asp:BoundField HeaderText="学习时间" DataField="StudyTime" />
                <asp:BoundField HeaderText="平均每次学习时间" DataField="AvgUserSessionTime" />
                <asp:BoundField HeaderText="作业提交数" DataField="SubjectJobCommited" />
                <asp:BoundField HeaderText="作业批阅数" DataField="SubjectJobComment" />
                <asp:BoundField HeaderText="作业推荐数" DataField="SubjectJobCommended" />
                <asp:BoundField HeaderText="发帖数" DataField="Topics" />
                <asp:BoundField HeaderText="精华帖数" DataField="Digests" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        省份：<asp:DropDownList ID="Ddl_Province" runat="server" />
        级别：<asp:DropDownList ID="Ddl_Level" runat="server" />
        类别：<asp:DropDownList ID="Ddl_Class" runat="server" />
        <asp:Button ID="Btn_Query" runat="server" Text="查询" OnClick="Btn_Query_Click" />
    </form>
</body>
</html>
