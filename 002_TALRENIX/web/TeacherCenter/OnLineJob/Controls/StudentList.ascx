<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_StudentList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false">
    <Columns>
        <asp:BoundField HeaderText="作业编号" DataField="HomeworkId" />
        <asp:BoundField HeaderText="学号" DataField="StudentCode" />
        <asp:BoundField HeaderText="用户名" DataField="LoginName" />
        <asp:BoundField HeaderText="姓名" DataField="RealName" />
        <asp:BoundField HeaderText="学习中心编码" DataField="LcenterCode" />
        <asp:BoundField HeaderText="学习中心" DataField="LcenterName" />
        <asp:BoundField HeaderText="状态" DataField="State" />
        <asp:BoundField HeaderText="客观题得分" DataField="ObjectiveScore" />
        <asp:BoundField HeaderText="主观题得分" DataField="SubjectiveScore" />
        <asp:BoundField HeaderText="得分" DataField="Score" />
        <asp:BoundField HeaderText="提交时间" DataField="SubmitTime" />
        <asp:BoundField HeaderText="批阅时间" DataField="MarkTime" />
        <asp:BoundField HeaderText="批阅人编号" DataField="MarkerId" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
<asp:Literal ID="liStudentNumInfo" runat="server" />
学习中心：<asp:DropDownList ID="ddl_Lcenter" runat="server" />
学习中心名称：<asp:TextBox ID="txt_LCenterName" runat="server" OnTextChanged="txt_LCenterName_TextChanged" AutoPostBack="true" />
学生：<asp:DropDownList ID="ddl_StudentInfoType" runat="server">
    <asp:ListItem Value="1">用户名</asp:ListItem>
    <asp:ListItem Value="2">姓名</asp:ListItem>
</asp:DropDownList>
<asp:TextBox ID="txt_StudentInfo" runat="server" />
<asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" />
<asp:LinkButton ID="lbtnUnScore" runat="server" Text="未评阅" OnClick="lbtnUnScore_Click" />
<asp:LinkButton ID="lbtnSaveScore" runat="server" Text="评阅中" OnClick="lbtnSaveScore_Click" />
<asp:LinkButton ID="lbtnSubmitScore" runat="server" Text="已批阅" OnClick="lbtnSubmitScore_Click" />
