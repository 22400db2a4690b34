<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_Scorm_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="DropDownList1" runat="server" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="Ddl_CourseWareList" runat="server" />
        <asp:DropDownList ID="Ddl_Type" runat="server" />
        <asp:TextBox ID="Txt_Number" runat="server" />
        <asp:Button ID="Btn_Read" runat="server" OnClick="Btn_Read_Click" />
    </form>
</body>
</html>
