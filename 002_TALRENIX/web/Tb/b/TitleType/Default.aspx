<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_TitleType_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridViewCmsCategory" runat="server" OnPageIndexChanging="GridViewCmsCategory_PageIndexChanging" AllowPaging="true" AutoGenerateColumns="false">
            <PagerTemplate>
                <asp:TextBox ID="PageGoIndexTb_b_TitleType" runat="server" />
            </PagerTemplate>
        </asp:GridView>
    </form>
</body>
</html>
