<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_ChatType_Default" %>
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
                <asp:TextBox ID="PageGoIndexTb_b_ChatType" runat="server" />
            </PagerTemplate>
        </asp:GridView>
        <asp:GridView ID="GridViewTb_b_ChatType" runat="server" OnRowDataBound="GridViewTb_b_ChatType_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="Label1" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
