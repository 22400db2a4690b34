<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_StaDataExport_OnlineJobSubmit" %>
<%@ Register Src="~/Admin/StaDataExport/Controls/SubmitTaskList.ascx" TagName="SubmitTaskList" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>作业提交情况查询</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h3><asp:Label ID="LabelTitle" runat="server" /></h3>
        <table>
            <tr><td>院校</td><td><asp:DropDownList ID="ddlUniversity" runat="server" /></td></tr>
            <tr><td>试卷状态</td><td><asp:DropDownList ID="ddlOnlineJobState" runat="server">
                <asp:ListItem Value="0" Text="全部" />
                <asp:ListItem Value="1" Text="保存" />
                <asp:ListItem Value="2" Text="提交" />
                <asp:ListItem Value="3" Text="批阅中" />
                <asp:ListItem Value="4" Text="批阅完毕" />
            </asp:DropDownList></td></tr>
            <tr><td>作业提交状态</td><td><asp:DropDownList ID="ddlSubmitState" runat="server">
                <asp:ListItem Value="0" Text="全部" />
                <asp:ListItem Value="1" Text="已提交" />
                <asp:ListItem Value="2" Text="未提交" />
            </asp:DropDownList></td></tr>
            <tr><td>作业起止时间</td><td><asp:TextBox ID="BeginDate" runat="server" /> - <asp:TextBox ID="EndDate" runat="server" /></td></tr>
            <tr><td>条件说明</td><td><asp:TextBox ID="tbCondition" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnExport" runat="server" Text="简版导出" OnClick="btnExport_Click" />
        <asp:Button ID="btnExportDetail" runat="server" Text="明细导出" OnClick="btnExportDetail_Click" />
        <uc1:SubmitTaskList ID="SubmitTaskList1" runat="server" />
    </form>
</body>
</html>
