<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ViewError" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>错误日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            用户名：<asp:TextBox ID="TextBoxUserName" runat="server" />
            <asp:Button ID="ButtonQuery" runat="server" Text="查询" OnClick="ButtonQuery_Click" />
        </p>
        <cc1:CustomGridView ID="GridViewLmsErrorLog" runat="server" CustomAllowPaging="false" />
        <uc1:PageSet ID="PageSet1" runat="server" />
    </form>
</body>
</html>
