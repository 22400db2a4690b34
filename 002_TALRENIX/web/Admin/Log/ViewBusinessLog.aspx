<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Log_ViewBusinessLog" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/Log/StaDataExport/Controls/DatetimeScope.ascx" TagName="DatetimeScope" TagPrefix="uc2" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>业务日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            时间：<uc2:DatetimeScope ID="DatetimeScope1" runat="server" />
            用户：<asp:TextBox ID="tbusername" runat="server" />
            功能分类：<asp:DropDownList ID="ddlFunctionTypeList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFunctionTypeList_SelectedIndexChanged" />
            操作：<asp:DropDownList ID="ddlOperationTypeList" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="gvw_Message" runat="server" />
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
