<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_ReportRootList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表分类</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HyperLink ID="HyperLinkAddToDataBase" runat="server" NavigateUrl="~/TeacherCenter/LMSReports/ReportAddToDataBase.aspx" Text="从报表服务器更新报表" />
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" TypeName="TALRENIX.LMS.DataAccess.SQLServer.LMSReports.ReportRootListDataAccess" SelectMethod="GetAll" />
        <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="False">
            <Columns>
                <asp:BoundField DataField="OrderId" HeaderText="序号" />
                <asp:HyperLinkField DataTextField="RootName" HeaderText="分类" DataNavigateUrlFields="RootID" DataNavigateUrlFormatString="~/TeacherCenter/LMSReports/Admin/ReportListByID.aspx?RootID={0}" />
                <asp:BoundField DataField="State" HeaderText="状态" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="RootID" DataNavigateUrlFormatString="~/TeacherCenter/LMSReports/ReportFlorderInfo.aspx?RootID={0}" />
                <asp:TemplateField HeaderText="排序">
                    <ItemTemplate>
                        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="上移" ToolTip='<%# Eval("RootID") %>' OnClick="ImageButton1_Click" />
                        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="下移" ToolTip='<%# Eval("RootID") %>' OnClick="ImageButton2_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
