<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_TrainingState_TrainingState" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="Gv_List" runat="server" />
        <%-- TODO PageSet1: Ascx_PageSet --%>
        <asp:DropDownList ID="Ddl_Province" runat="server" />
        <asp:DropDownList ID="Ddl_Level" runat="server" />
        <asp:DropDownList ID="Ddl_Class" runat="server" />
        <asp:Button ID="Btn_Query" runat="server" OnClick="Btn_Query_Click" />
    </form>
</body>
</html>
