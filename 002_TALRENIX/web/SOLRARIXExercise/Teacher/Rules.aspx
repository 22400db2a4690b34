<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_Rules" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnl_RulesList" runat="server" />
        <asp:GridView ID="gv_RulesList" runat="server" OnRowDataBound="gv_RulesList_RowDataBound" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:CheckBox ID="cb_RuleSelect" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:Panel ID="pnl_ExerciseValidate" runat="server" />
        <asp:Xml ID="xml_CheckResult" runat="server" />
        <asp:Label ID="lbl_Message" runat="server" />
        <asp:Panel ID="pnl_ValidateButton" runat="server" />
        <asp:Button ID="btn_ValidatePapers" runat="server" OnClick="btn_ValidatePapers_Click" />
        <asp:Button ID="btn_Back" runat="server" OnClick="btn_Back_Click" />
        <asp:Panel ID="pnl_FormButton" runat="server" />
        <asp:Button ID="btn_AddPapers" runat="server" OnClick="btn_AddPapers_Click" />
        <asp:Button ID="btn_Back_Validate" runat="server" OnClick="btn_Back_Validate_Click" />
    </form>
</body>
</html>
