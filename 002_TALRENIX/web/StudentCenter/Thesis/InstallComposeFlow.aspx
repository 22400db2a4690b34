<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_InstallComposeFlow" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>写作环节</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><th>环节代码：</th><td><asp:TextBox ID="txtTachecode" runat="server" ReadOnly="true" /></td></tr>
            <tr><th>环节名称：</th><td><asp:TextBox ID="txtTacheName" runat="server" ReadOnly="true" /></td></tr>
            <tr><th>环节顺序：</th><td><asp:TextBox ID="txtTacheIndex" runat="server" ReadOnly="true" /></td></tr>
            <tr><th>是否必须：</th><td><asp:DropDownList ID="dropIsMust" runat="server" Enabled="false">
                <asp:ListItem Value="0">是</asp:ListItem>
                <asp:ListItem Value="1">否</asp:ListItem>
            </asp:DropDownList></td></tr>
            <tr><th>学生提交时间：</th><td><asp:TextBox ID="dpStuSubmitBTime" runat="server" ReadOnly="true" /> 至 <asp:TextBox ID="dpStuSubmitETime" runat="server" ReadOnly="true" /></td></tr>
            <tr><th>教师批阅时间：</th><td><asp:TextBox ID="dpTeaReadBTime" runat="server" ReadOnly="true" /> 至 <asp:TextBox ID="dpTeaReadETime" runat="server" ReadOnly="true" /></td></tr>
            <tr><th>写作要求：</th><td><asp:TextBox ID="txtWritereQuest" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
            <tr><th>格式要求：</th><td><asp:TextBox ID="txtThesisFormatRequest" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
            <tr><th>提交要求：</th><td><asp:TextBox ID="txtSubmitRequest" runat="server" TextMode="MultiLine" ReadOnly="true" /></td></tr>
        </table>
    </form>
</body>
</html>
