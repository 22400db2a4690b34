<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_LearningData_LearningDataList" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gw_Article" runat="server" OnRowDataBound="gw_Article_RowDataBound" />
    </form>
</body>
</html>
