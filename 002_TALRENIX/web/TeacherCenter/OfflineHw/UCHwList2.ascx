<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_UCHwList2" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<p><a href='<%= ResolveUrl("~/TeacherCenter/OfflineHw/Detail.aspx?Op=add&CourseID=" + CourseID) %>'>布置离线作业</a></p>
<asp:GridView ID="GridViewList" runat="server" AutoGenerateColumns="false" DataKeyNames="JobID">
    <Columns>
        <asp:BoundField HeaderText="作业" DataField="JobName" />
        <asp:BoundField HeaderText="开始时间" DataField="BeginDate" />
        <asp:BoundField HeaderText="截止时间" DataField="EndDate" />
        <asp:BoundField HeaderText="下载" DataField="DownLoadNum" />
        <asp:BoundField HeaderText="提交" DataField="UploadNum" />
        <asp:BoundField HeaderText="评阅" DataField="ReadNum" />
        <asp:HyperLinkField Text="查看" DataNavigateUrlFields="JobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/Detail.aspx?Op=view&amp;JobID={0}" />
        <asp:HyperLinkField Text="修改" DataNavigateUrlFields="JobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/Detail.aspx?Op=edit&amp;JobID={0}" />
        <asp:HyperLinkField Text="删除" DataNavigateUrlFields="JobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/Detail.aspx?Op=delete&amp;JobID={0}" />
        <asp:HyperLinkField Text="评阅" DataNavigateUrlFields="JobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/Mark.aspx?JobID={0}" />
        <asp:HyperLinkField Text="通知" DataNavigateUrlFields="JobID" DataNavigateUrlFormatString="~/TeacherCenter/OfflineHw/Notify.aspx?JobID={0}" />
    </Columns>
</asp:GridView>
<uc1:PageSet ID="PageSet1" runat="server" />
