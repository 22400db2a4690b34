<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_FunctionTypeAppoint" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>关联操作</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gvw_Message" runat="server" DataKeyNames="OperationType">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <asp:Button ID="btnRelate" runat="server" Text="关联" OnClick="btnRelate_Click" />
    </form>
</body>
</html>
