<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_FindTeacher" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>选择老师</title>
    <script src="../../JScript/JSFunction.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            用户名 <asp:TextBox ID="txtUserName" runat="server" />
            姓名 <asp:TextBox ID="txtRealName" runat="server" />
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" />
        </div>
        <asp:GridView ID="gridUsers" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridUsers_RowDataBound">
            <Columns>
                <asp:TemplateField HeaderText="选择" />
                <asp:BoundField DataField="LoginName" HeaderText="用户名" />
                <asp:BoundField DataField="RealName" HeaderText="姓名" />
            </Columns>
        </asp:GridView>
        <input type="button" value="确定" onclick="ReturnTeachers();" />
    </form>
</body>
</html>
