<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Thesis_SubmitThesis" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="showThesisTheme" runat="server" />
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
        <asp:GridView ID="GridView1" runat="server" OnRowDataBound="GridView1_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="WriteTacheID" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblTrueName" runat="server" />
        <asp:Label ID="lblTacheName" runat="server" />
        <asp:Label ID="lblStuSubmitETime" runat="server" />
        <asp:Label ID="showCustomThesisTheme" runat="server" />
        <asp:Label ID="lblCustomThesisTheme" runat="server" />
        <asp:TextBox ID="txtThesisTheme" runat="server" />
        <asp:Label ID="lblAlert" runat="server" />
        <asp:FileUpload ID="txtAddFile" runat="server" />
    </form>
</body>
</html>
