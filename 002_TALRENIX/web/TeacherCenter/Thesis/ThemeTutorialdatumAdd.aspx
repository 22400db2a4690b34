<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Thesis_ThemeTutorialdatumAdd" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        论题：<asp:DropDownList ID="dropThemeId" runat="server">
            <asp:ListItem Value="*">*</asp:ListItem>
        </asp:DropDownList>
        资料标题：<asp:TextBox ID="txtDatumtitle" runat="server" />
        资料内容：<asp:TextBox ID="txtDatumContent" runat="server" />
        文件：<asp:FileUpload ID="dropSavePath" runat="server" />
        <asp:Button ID="btnOk" runat="server" Text="确定" OnClick="btnOk_Click" />
    </form>
</body>
</html>
