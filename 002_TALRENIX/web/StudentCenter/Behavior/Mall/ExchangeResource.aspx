<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Behavior_Mall_ExchangeResource" %>
<%@ Register Src="~/StudentCenter/Behavior/Mall/Controls/ResourseForExchange.ascx" TagName="ResourseForExchange" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <uc1:ResourseForExchange ID="ResourseForExchange1" runat="server" />
        <asp:DropDownList ID="ddlResourceType" runat="server" />
        <asp:ImageButton ID="ibtnPointsSort" runat="server" OnClick="ibtnPointsSort_Click" />
        <asp:ImageButton ID="ibtnPointsSortUp" runat="server" OnClick="ibtnPointsSortUp_Click" />
        <asp:ImageButton ID="ibtnExCountSort" runat="server" OnClick="ibtnExCountSort_Click" />
        <asp:ImageButton ID="ibtnExCountSortUp" runat="server" OnClick="ibtnExCountSortUp_Click" />
        <asp:TextBox ID="txtPointsFrom" runat="server" />
        <asp:TextBox ID="txtPointsTo" runat="server" />
        <asp:TextBox ID="txtResourceName" runat="server" />
        <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    </form>
</body>
</html>
