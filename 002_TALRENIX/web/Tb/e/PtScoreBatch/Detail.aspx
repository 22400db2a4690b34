<%@ Page Language="C#" AutoEventWireup="true" Inherits="Tb_e_PtScoreBatch_Detail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_e_PtScoreBatch" runat="server" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="ButtonInsertOk" runat="server" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                        <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxEndDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreEndDate" runat="server" />
                    </ItemTemplate>
                    <EditItemTemplate>
                        <asp:Button ID="ButtonInsertOk" runat="server" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                        <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxEndDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreEndDate" runat="server" />
                    </EditItemTemplate>
                    <InsertItemTemplate>
                        <asp:Button ID="ButtonInsertOk" runat="server" />
                        <asp:Button ID="ButtonUpdateOk" runat="server" />
                        <asp:Button ID="ButtonDeleteOk" runat="server" />
                        <asp:Label ID="LabelDeleteWarning" runat="server" />
                        <asp:TextBox ID="TextBoxBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxEndDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreBeginDate" runat="server" />
                        <asp:TextBox ID="TextBoxPointScoreEndDate" runat="server" />
                    </InsertItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_e_PtScoreBatch" runat="server" OnUpdated="ObjectDataSourceTb_e_PtScoreBatch_Updated" OnInserted="ObjectDataSourceTb_e_PtScoreBatch_Inserted" OnDeleted="ObjectDataSourceTb_e_PtScoreBatch_Deleted" OnInserting="ObjectDataSourceTb_e_PtScoreBatch_Inserting" OnUpdating="ObjectDataSourceTb_e_PtScoreBatch_Updating" />
    </form>
</body>
</html>
