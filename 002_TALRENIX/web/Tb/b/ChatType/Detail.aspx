<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_b_ChatType_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_b_ChatType" runat="server" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="ImageButtonDeleteOk" runat="server" />
                        <asp:Button ID="ImageButtonUpdateOk" runat="server" />
                        <asp:Button ID="ImageButtonInsertOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_b_ChatType" runat="server" OnUpdated="ObjectDataSourceTb_b_ChatType_Updated" OnInserted="ObjectDataSourceTb_b_ChatType_Inserted" OnDeleted="ObjectDataSourceTb_b_ChatType_Deleted" />
    </form>
</body>
</html>
