<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Role_FunctionGroup_Default" %>
<%@ Register Src="~/Admin/Controls/RoleTree.ascx" TagName="RoleTree" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>角色功能</title>
    <script type="text/javascript">
        function CheckEvent() {
            var o = window.event ? window.event.srcElement : null;
            if (!o || o.type != "checkbox") return;
            var div = document.getElementById(o.id.replace("CheckBox", "Nodes"));
            if (!div) return;
            var c = div.getElementsByTagName("input");
            for (var i = 0; i < c.length; i++) if (c[i].type == "checkbox") c[i].checked = o.checked;
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr>
                <td valign="top"><uc1:RoleTree ID="RoleTree1" runat="server" OnSelectIndexChanged="LoadMemberTree" /></td>
                <td valign="top">
                    <asp:TreeView ID="lsMember" runat="server" ShowCheckBoxes="All" />
                    <asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
                </td>
            </tr>
        </table>
    </form>
</body>
</html>
