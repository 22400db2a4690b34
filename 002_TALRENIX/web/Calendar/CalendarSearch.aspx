<%@ Page Language="C#" AutoEventWireup="true" Inherits="Calendar_CalendarSearch" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>查找日程</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>时间：<asp:DropDownList ID="ddlBeginTime" runat="server">
                <asp:ListItem Value="1">全部</asp:ListItem>
                <asp:ListItem Value="2">昨天</asp:ListItem>
                <asp:ListItem Value="3" Selected="True">今天</asp:ListItem>
                <asp:ListItem Value="4">明天</asp:ListItem>
                <asp:ListItem Value="5">上周的今天</asp:ListItem>
                <asp:ListItem Value="6">下周的今天</asp:ListItem>
                <asp:ListItem Value="7">上周</asp:ListItem>
                <asp:ListItem Value="8">本周</asp:ListItem>
                <asp:ListItem Value="9">下周</asp:ListItem>
                <asp:ListItem Value="10">上月</asp:ListItem>
                <asp:ListItem Value="11">本月</asp:ListItem>
                <asp:ListItem Value="12">下月</asp:ListItem>
            </asp:DropDownList>
            <asp:DropDownList ID="ddlTime" runat="server">
                <asp:ListItem Value="0">全部</asp:ListItem>
                <asp:ListItem Value="1">全天</asp:ListItem>
                <asp:ListItem Value="2">非全天</asp:ListItem>
            </asp:DropDownList></p>
        <p>查找：<asp:TextBox ID="txtTitle" runat="server" />
            <asp:RadioButtonList ID="rblPosition" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                <asp:ListItem Value="Title" Selected="True">主题</asp:ListItem>
                <asp:ListItem Value="Content">内容</asp:ListItem>
            </asp:RadioButtonList>
            <asp:LinkButton ID="lbtnSearch" runat="server" Text="查找" OnClick="lbtnSearch_Click" /></p>
        <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanged="MyDataGrid_PageIndexChanged">
            <Columns>
                <asp:HyperLinkColumn HeaderText="主题" DataTextField="Title" DataNavigateUrlField="CalendarID" DataNavigateUrlFormatString="CalendarWindow.aspx?WorkStyle=edit&amp;key={0}" Target="_blank" />
                <asp:BoundColumn HeaderText="开始" DataField="BeginDate" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:BoundColumn HeaderText="结束" DataField="EndDate" DataFormatString="{0:yyyy-MM-dd}" />
            </Columns>
        </asp:DataGrid>
    </form>
</body>
</html>
