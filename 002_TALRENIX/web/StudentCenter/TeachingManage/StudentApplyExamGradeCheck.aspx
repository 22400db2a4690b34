<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyExamGradeCheck" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblUniversity" runat="server" />
        <asp:GridView ID="GridViewUnApply" runat="server" OnRowDataBound="GridViewUnApply_RowDataBound" OnRowCommand="GridViewUnApply_RowCommand" />
        <asp:GridView ID="GridViewApply" runat="server" OnRowDataBound="GridViewApply_RowDataBound" OnRowCommand="GridViewApply_RowCommand" AutoGenerateColumns="false">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:LinkButton ID="btnCheck" runat="server" />
                        <asp:LinkButton ID="btnAuditCancel" runat="server" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
