<%@ Page Language="C#" AutoEventWireup="true" Inherits="LMSReports_ReportList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>报表列表</title>
</head>
<body>
    <script type="text/javascript">
        function GetReplyCallback(result, ctx) { document.getElementById("root_" + ctx).innerHTML = result; }
        function ClientErrorCallback(message, ctx) { alert(message); }
    </script>
    <form id="form1" runat="server">
        <asp:ObjectDataSource ID="ObjectDataSourceRoots" runat="server" TypeName="TALRENIX.LMS.DataAccess.SQLServer.LMSReports.ReportRootListDataAccess" SelectMethod="GetAll" />
        <asp:Repeater ID="RepeaterRoots" runat="server" DataSourceID="ObjectDataSourceRoots">
            <ItemTemplate>
                <div><a href="javascript:void(0)" onclick="GetReply('<%# Eval("RootID") %>,0,0', '<%# Eval("RootID") %>')"><%# Eval("RootName") %></a></div>
                <div id="root_<%# Eval("RootID") %>"></div>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
