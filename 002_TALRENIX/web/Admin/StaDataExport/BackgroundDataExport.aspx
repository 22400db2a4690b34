<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_BackgroundDataExport" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/SubmitTaskList.ascx" TagName="SubmitTaskList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>后台数据导出</title>
    <script type="text/javascript">
        function setRadio(r) {
            var c = document.getElementsByTagName("input");
            for (var i = 0; i < c.length; i++) if (c[i].type == "radio" && c[i] != r) c[i].checked = false;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <p>分组：<asp:DropDownList ID="ddlGroup" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGroup_SelectedIndexChanged" /></p>
        <asp:GridView ID="gvw_Template" runat="server" AutoGenerateColumns="false" DataKeyNames="Example,DataSource" OnRowDataBound="gvw_Template_RowDataBound">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:RadioButton ID="rdbChecked" runat="server" AutoPostBack="true" OnCheckedChanged="rdbChecked_CheckedChanged" /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField HeaderText="分组"><ItemTemplate><asp:Label ID="lblGroup" runat="server" Text='<%# Eval("GroupName") %>' /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="名称"><ItemTemplate><asp:Label ID="lblName" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <table>
            <tr><td>任务名称</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>示例</td><td><asp:Label ID="lblExample" runat="server" /></td></tr>
            <tr><td>脚本</td><td><asp:TextBox ID="tbScript" runat="server" TextMode="MultiLine" Rows="6" Columns="80" /></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="tbDescription" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnSubmit" runat="server" Text="提交任务" OnClick="btnSubmit_Click" />
        <uc1:SubmitTaskList ID="SubmitTaskList1" runat="server" />
    </form>
</body>
</html>
