<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarShow" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>日视图</title>
    <script type="text/javascript">
        function openWindowReload(url, features) { window.open(url, '', features); }
        function onfocusit() { }
        function AddCalendar() { openWindowReload('CalendarWindow.aspx?WorkStyle=add', 'toolbar=no,menubar=no,status=yes,resizable=no,width=720,height=450'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <h3><asp:Label ID="lblCurrentDate" runat="server" /></h3>
        <asp:DataGrid ID="dgAllDay" runat="server" AutoGenerateColumns="false" ShowHeader="false" OnItemDataBound="dgAllDay_ItemDataBound">
            <Columns>
                <asp:BoundColumn DataField="Title" />
            </Columns>
        </asp:DataGrid>
        <asp:DataGrid ID="dgCalendar" runat="server" AutoGenerateColumns="false" ShowHeader="false" Width="100%">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "[0]") %></ItemTemplate></asp:TemplateColumn>
                <asp:TemplateColumn><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "[1]") %></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
