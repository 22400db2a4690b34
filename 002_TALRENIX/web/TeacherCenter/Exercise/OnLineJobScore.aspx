<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Exercise_OnLineJobScore" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagPrefix="uc" TagName="PageSet" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>在线作业查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>院校：<asp:DropDownList ID="ddlUniversityCode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="UniversityCode_SelectedIndexChanged" />
        课程：<asp:DropDownList ID="ddlCourseID" runat="server" />
        类型：<asp:DropDownList ID="ddlType" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="1">标准考试</asp:ListItem>
            <asp:ListItem Value="2">在线作业</asp:ListItem>
            <asp:ListItem Value="3">练习</asp:ListItem>
            <asp:ListItem Value="4">课前自测</asp:ListItem>
            <asp:ListItem Value="5">测试</asp:ListItem>
        </asp:DropDownList>
        状态：<asp:DropDownList ID="ddlStatus" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="1">已发布</asp:ListItem>
            <asp:ListItem Value="0">未发布</asp:ListItem>
        </asp:DropDownList>
        组卷方式：<asp:DropDownList ID="ddlPaperBuildMode" runat="server">
            <asp:ListItem Value="-1">全部</asp:ListItem>
            <asp:ListItem Value="1">固定组卷</asp:ListItem>
            <asp:ListItem Value="2">随机组卷</asp:ListItem>
        </asp:DropDownList></p>
        <p>时间：<asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" />
        创建人：<asp:TextBox ID="CreateMan" runat="server" /> 作业名称：<asp:TextBox ID="JobName" runat="server" />
        <asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
        <asp:Button ID="btnOutput" runat="server" Text="导出" OnClick="btnOutput_Click" /></p>
        <asp:GridView ID="gw_Studenthomework" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField HeaderText="课程"><ItemTemplate><%# getCourseNameByID(Convert.ToInt32(Eval("CourseID"))) %></ItemTemplate></asp:TemplateField>
                <asp:BoundField HeaderText="作业" DataField="ExerciseName" />
                <asp:BoundField HeaderText="创建人" DataField="Creator" />
                <asp:TemplateField HeaderText="显示答案"><ItemTemplate><%# ShowAnswerCondition(Convert.ToString(Eval("IsShowAnswer")), Convert.ToString(Eval("ShowAnswerCondition")), Convert.ToString(Eval("PaperBuildMode"))) %></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc:PageSet ID="PageSet1" runat="server" />
        <asp:GridView ID="gw_Export" runat="server" />
    </form>
</body>
</html>
