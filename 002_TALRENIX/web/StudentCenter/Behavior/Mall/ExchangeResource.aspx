<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_ExchangeResource" %>
<%@ Register Src="~/StudentCenter/Behavior/Mall/Controls/ResourseForExchange.ascx" TagName="ResourseForExchange" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>兑换资源</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>资源类别：<asp:DropDownList ID="ddlResourceType" runat="server" />
           资源名称：<asp:TextBox ID="txtResourceName" runat="server" />
           积分：<asp:TextBox ID="txtPointsFrom" runat="server" Columns="5" /> 至 <asp:TextBox ID="txtPointsTo" runat="server" Columns="5" />
           <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></p>
        <p>积分排序：<asp:ImageButton ID="ibtnPointsSort" runat="server" AlternateText="从高到低" OnClick="ibtnPointsSort_Click" /><asp:ImageButton ID="ibtnPointsSortUp" runat="server" AlternateText="从低到高" Visible="false" OnClick="ibtnPointsSortUp_Click" />
           兑换次数排序：<asp:ImageButton ID="ibtnExCountSort" runat="server" AlternateText="从高到低" OnClick="ibtnExCountSort_Click" /><asp:ImageButton ID="ibtnExCountSortUp" runat="server" AlternateText="从低到高" Visible="false" OnClick="ibtnExCountSortUp_Click" /></p>
        <uc1:ResourseForExchange ID="ResourseForExchange1" runat="server" />
    </form>
</body>
</html>
