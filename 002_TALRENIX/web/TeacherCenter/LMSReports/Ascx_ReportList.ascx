<%@ Control Language="C#" AutoEventWireup="true" Inherits="LMSReports_Ascx_ReportList" %>
<asp:ObjectDataSource ID="ObjectDataSource2" runat="server" TypeName="TALRENIX.LMS.BusinessLogic.LMSReports.ReportResourceListLogic" SelectMethod="GetReportSourceByRoleID" OnSelecting="ObjectDataSource2_Selecting">
    <SelectParameters>
        <asp:Parameter Name="RoleCode" Type="String" />
    </SelectParameters>
</asp:ObjectDataSource>
<asp:Repeater ID="RepeaterReports" runat="server" DataSourceID="ObjectDataSource2">
    <ItemTemplate>
        <div><asp:HyperLink ID="HyperLinkReport" runat="server" Target="Main" Text='<%# Eval("SourceName") %>'
            NavigateUrl='<%# "~/TeacherCenter/LMSReports/Admin/Reportbanner.aspx?ReportPath=" + Server.UrlEncode((string)Eval("PostUrl")) %>' /></div>
    </ItemTemplate>
</asp:Repeater>
