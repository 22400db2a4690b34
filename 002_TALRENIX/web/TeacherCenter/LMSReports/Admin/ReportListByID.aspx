<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_ReportListByID" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["rootid"] = new Guid((string)e.InputParameters["rootid"]);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>分类下的报表</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" OnSelecting="ObjectDataSource1_Selecting" TypeName="TALRENIX.LMS.BusinessLogic.LMSReports.ReportResourceListLogic" SelectMethod="GetReportSourceByRootId">
            <SelectParameters>
                <asp:QueryStringParameter Name="rootid" QueryStringField="RootID" DbType="Guid" />
                <asp:Parameter Name="state" Type="Int32" DefaultValue="1" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:GridView ID="GridView1" runat="server" DataSourceID="ObjectDataSource1" AutoGenerateColumns="False">
            <Columns>
                <asp:BoundField DataField="OrderId" HeaderText="序号" />
                <asp:BoundField DataField="SourceName" HeaderText="报表" />
                <asp:BoundField DataField="Description" HeaderText="说明" />
                <asp:HyperLinkField Text="编辑" DataNavigateUrlFields="SourceId" DataNavigateUrlFormatString="~/TeacherCenter/LMSReports/EditReportInfo.aspx?SourceID={0}" />
                <asp:TemplateField HeaderText="排序">
                    <ItemTemplate>
                        <asp:ImageButton ID="ImageButton1" runat="server" AlternateText="上移" ToolTip='<%# Eval("SourceId") %>' OnClick="ImageButton1_Click" />
                        <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="下移" ToolTip='<%# Eval("SourceId") %>' OnClick="ImageButton2_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
