<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_TeacherQuery_TrainingState_TrainingState" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="Gv_List" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:DropDownList ID="Ddl_Province" runat="server" />
        <asp:DropDownList ID="Ddl_Level" runat="server" />
        <asp:DropDownList ID="Ddl_Class" runat="server" />
        <asp:Button ID="Btn_Query" runat="server" OnClick="Btn_Query_Click" />
    </form>
</body>
</html>
