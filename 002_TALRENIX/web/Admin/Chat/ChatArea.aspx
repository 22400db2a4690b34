<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_ChatArea" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:CustomGridView ID="CustomGridView1" runat="server" OnRowDataBound="CustomGridView1_RowDataBound" OnRowCommand="CustomGridView1_RowCommand" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Label ID="lblAreaType" runat="server" />
                        <asp:Label ID="lblAreaCode" runat="server" />
                        <asp:LinkButton ID="lkbtnRemove" runat="server" CommandName="remove" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <asp:DropDownList ID="UniversityCode" runat="server" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:DropDownList ID="ddlStudyCenter" runat="server" />
        <asp:TextBox ID="LCenterKey" runat="server" OnTextChanged="LCenterKey_TextChanged" AutoPostBack="true" />
    </form>
</body>
</html>
