<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineJob_Controls_HwCourseList" %>
<asp:GridView ID="gw_Job" runat="server" DataKeyNames="JobID" AutoGenerateColumns="false">
    <Columns>
        <asp:TemplateField>
            <HeaderTemplate>
                全选<asp:CheckBox ID="ChkAll" runat="server" OnCheckedChanged="ChkAll_CheckedChanged" AutoPostBack="true" />
            </HeaderTemplate>
            <ItemTemplate>
                <asp:CheckBox ID="ChkOption" runat="server" OnCheckedChanged="ChkOption_CheckedChanged" AutoPostBack="true" />
            </ItemTemplate>
        </asp:TemplateField>
        <asp:BoundField HeaderText="作业编号" DataField="JobID" />
        <asp:BoundField HeaderText="课程编号" DataField="CourseID" />
        <asp:BoundField HeaderText="课程" DataField="CourseName" />
        <asp:BoundField HeaderText="院校编码" DataField="UniversityCode" />
        <asp:BoundField HeaderText="作业名称" DataField="JobName" />
        <asp:BoundField HeaderText="开始时间" DataField="BeginDate" />
        <asp:BoundField HeaderText="结束时间" DataField="EndDate" />
        <asp:BoundField HeaderText="状态" DataField="Status" />
        <asp:BoundField HeaderText="下载" DataField="DownLoadNum" />
        <asp:BoundField HeaderText="上交" DataField="UploadNum" />
        <asp:BoundField HeaderText="评阅" DataField="ReadNum" />
    </Columns>
</asp:GridView>
