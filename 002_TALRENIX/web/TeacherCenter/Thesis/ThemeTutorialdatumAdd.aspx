<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThemeTutorialdatumAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DropDownList ID="dropThemeId" runat="server">
            <asp:ListItem Value="*">*</asp:ListItem>
        </asp:DropDownList>
        <asp:TextBox ID="txtDatumtitle" runat="server" />
        <asp:TextBox ID="txtDatumContent" runat="server" />
        <asp:FileUpload ID="dropSavePath" runat="server" />
        <asp:Button ID="btnOk" runat="server" OnClick="btnOk_Click" />
    </form>
</body>
</html>
