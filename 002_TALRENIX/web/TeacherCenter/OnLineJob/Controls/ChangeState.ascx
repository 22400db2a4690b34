<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OnLineJob_Controls_ChangeState" %>
<%@ Register TagPrefix="lms" Namespace="TALRENIX.LMS.Controls.Public" Assembly="TALRENIX.LMS.Controls" %>
开始时间：<asp:TextBox ID="txtBeginDate" runat="server" />
至 <asp:TextBox ID="txtEndDate" runat="server" />
截止时间改为：<asp:TextBox ID="txtModEndDate" runat="server" />
<asp:Button ID="btnChange" runat="server" OnClick="btnChange_Click" />
<asp:GridView ID="GridViewList" runat="server" DataKeyNames="CourseExerciseID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
        <asp:BoundField HeaderText="作业名称" DataField="ExerciseName" />
        <asp:BoundField HeaderText="开始/截止时间" DataField="StartDate" />
    </Columns>
</asp:GridView>
院校：<asp:DropDownList ID="ddlUniversity" runat="server" />
<lms:CheckBoxsController ID="CheckBoxsController1" runat="server" />
开始时间改为：<asp:TextBox ID="txtModDate" runat="server" />
<asp:Button ID="btnDeadLine" runat="server" Text="批量修改截止时间" OnClick="btnDeadLine_Click" />
<asp:Button ID="btnModBeginTime" runat="server" Text="批量修改开始时间" OnClick="btnModBeginTime_Click" />
<asp:Button ID="btnQuery" runat="server" Text="查询" OnClick="btnQuery_Click" />
