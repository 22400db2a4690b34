<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_Message_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>消息管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            类型：<asp:DropDownList ID="ddlMessageType" runat="server" />
            状态：<asp:DropDownList ID="ddlMessageStatus" runat="server">
                <asp:ListItem Value="1" Text="有效" />
                <asp:ListItem Value="0" Text="已删除" />
            </asp:DropDownList>
            发送人：<asp:TextBox ID="txtSender" runat="server" />
            标题：<asp:TextBox ID="txtTitle" runat="server" />
            内容：<asp:TextBox ID="txtContent" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="grvMessage" runat="server" AutoGenerateColumns="false" DataKeyNames="MessageID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="SenderNickName" HeaderText="发送人" />
                <asp:BoundField DataField="ReceiverNickName" HeaderText="接收人" />
                <asp:BoundField DataField="MessageTitle" HeaderText="标题" />
                <asp:BoundField DataField="SendTime" HeaderText="时间" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <div id="divHandle" runat="server">
            <asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" />
        </div>
    </form>
</body>
</html>
