<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_EditReportInfo" %>
<script runat="server">
    // Mono passes the query string to the select method as text: it takes a Guid
    protected void ObjectDataSource1_Selecting(object sender, ObjectDataSourceSelectingEventArgs e)
    {
        e.InputParameters["sourceId"] = new Guid((string)e.InputParameters["sourceId"]);
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>编辑报表</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ObjectDataSource ID="ObjectDataSource1" runat="server" OnSelecting="ObjectDataSource1_Selecting" TypeName="TALRENIX.LMS.BusinessLogic.LMSReports.ReportResourceListLogic"
            DataObjectTypeName="TALRENIX.LMS.BusinessEntities.LMSReports.ReportResourceList" SelectMethod="GetById" UpdateMethod="Save" OnUpdated="ObjectDataSource1_Updated">
            <SelectParameters>
                <asp:QueryStringParameter Name="sourceId" QueryStringField="SourceID" DbType="Guid" />
            </SelectParameters>
        </asp:ObjectDataSource>
        <asp:DetailsView ID="DetailsView1" runat="server" DataSourceID="ObjectDataSource1" DefaultMode="Edit" AutoGenerateRows="False"
            DataKeyNames="SourceId,RootId,OrderId,PostUrl,SourceGroup">
            <Fields>
                <asp:BoundField DataField="SourceName" HeaderText="报表名称" />
                <asp:BoundField DataField="Description" HeaderText="说明" />
                <asp:TemplateField HeaderText="状态">
                    <EditItemTemplate><asp:RadioButtonList ID="rbtnlistState" runat="server" RepeatDirection="Horizontal" SelectedValue='<%# Bind("State") %>'><asp:ListItem Value="1" Text="启用" /><asp:ListItem Value="0" Text="禁用" /></asp:RadioButtonList></EditItemTemplate>
                </asp:TemplateField>
                <asp:CommandField ShowEditButton="True" />
            </Fields>
        </asp:DetailsView>
    </form>
</body>
</html>
