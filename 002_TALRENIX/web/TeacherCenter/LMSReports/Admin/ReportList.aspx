<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_Admin_ReportList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="TALRENIX.LMS.DataAccess.SQLServer.LMSReports.ReportRootListDataAccess" SelectMethod="GetAll" />
        <asp:Repeater ID="rootHeadRepeater" runat="server" DataSourceID="ObjectDataSource1" OnItemCreated="rootHeadRepeater_ItemCreated">
            <ItemTemplate>
                <div><asp:HyperLink ID="HyperLinkRoot" runat="server" NavigateUrl='<%# "~/TeacherCenter/LMSReports/Admin/ReportListByID.aspx?RootID=" + Eval("RootID") %>' Text='<%# Eval("RootName") %>' /></div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
