<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Chat_ChatArea" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>答疑区域</title>
    <script type="text/javascript">
        function AddTip(university, center) { return confirm('确认添加该答疑区域？'); }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <cc1:CustomGridView ID="CustomGridView1" runat="server" AutoGenerateColumns="false" OnRowDataBound="CustomGridView1_RowDataBound" OnRowCommand="CustomGridView1_RowCommand">
            <Columns>
                <asp:TemplateField HeaderText="区域类型">
                    <ItemTemplate><asp:Label ID="lblAreaType" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="区域">
                    <ItemTemplate><asp:Label ID="lblAreaCode" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="操作">
                    <ItemTemplate><asp:LinkButton ID="lkbtnRemove" runat="server" Text="删除" CommandName="remove" CommandArgument='<%# Eval("ID") %>' /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <div>
            院校 <asp:DropDownList ID="UniversityCode" runat="server" />
            学习中心 <asp:TextBox ID="LCenterKey" runat="server" AutoPostBack="true" OnTextChanged="LCenterKey_TextChanged" />
            <asp:DropDownList ID="ddlStudyCenter" runat="server" />
            <asp:Button ID="btnSave" runat="server" Text="添加区域" OnClick="btnSave_Click" />
        </div>
    </form>
</body>
</html>
