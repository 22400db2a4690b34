<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_OfflineHw_HwSubmit" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:DetailsView ID="DetailsViewTb_r_StudentJobRecord" runat="server" AutoGenerateRows="false">
            <Fields>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:FileUpload ID="FileUploadUploadFileName" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Fields>
        </asp:DetailsView>
        <asp:ObjectDataSource ID="ObjectDataSourceTb_r_StudentJobRecord" runat="server" OnUpdated="ObjectDataSourceTb_r_StudentJobRecord_Updated" OnUpdating="ObjectDataSourceTb_r_StudentJobRecord_Updating" OnSelected="ObjectDataSourceTb_r_StudentJobRecord_Selected" />
        <asp:LinkButton ID="lbUploadFileName" runat="server" OnClick="lbUploadFileName_Click" />
    </form>
</body>
</html>
