<%@ Page Language="C#" AutoEventWireup="true" Inherits="Teacher_Rules" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>组卷策略</title>
    <script type="text/javascript">
        function ShowQuestionContent(text) { document.getElementById('divRuleContent').innerHTML = text; document.getElementById('divRuleContent').style.display = 'block'; }
        function HideQuestionContent() { document.getElementById('divRuleContent').style.display = 'none'; }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="pnl_RulesList" runat="server">
            <asp:GridView ID="gv_RulesList" runat="server" AutoGenerateColumns="false" DataKeyNames="RuleID,RuleContent" OnRowDataBound="gv_RulesList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><asp:CheckBox ID="cb_RuleSelect" runat="server" /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:BoundField HeaderText="策略" DataField="RuleName" />
                </Columns>
            </asp:GridView>
            <div id="divRuleContent" style="display:none"></div>
        </asp:Panel>
        <asp:Panel ID="pnl_ExerciseValidate" runat="server" Visible="false">
            <asp:Label ID="lbl_Message" runat="server" />
            <asp:Xml ID="xml_CheckResult" runat="server" />
        </asp:Panel>
        <asp:Panel ID="pnl_ValidateButton" runat="server">
            <asp:Button ID="btn_ValidatePapers" runat="server" Text="验证策略" OnClick="btn_ValidatePapers_Click" />
            <asp:Button ID="btn_Back" runat="server" Text="返回" OnClick="btn_Back_Click" />
        </asp:Panel>
        <asp:Panel ID="pnl_FormButton" runat="server" Visible="false">
            <asp:Button ID="btn_AddPapers" runat="server" Text="生成试卷" OnClick="btn_AddPapers_Click" />
            <asp:Button ID="btn_Back_Validate" runat="server" Text="重新选择" OnClick="btn_Back_Validate_Click" />
        </asp:Panel>
    </form>
</body>
</html>
