<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_Group_GroupChat" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>圈子话题管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            状态：<asp:DropDownList ID="ddlStatus" runat="server" />
            圈子：<asp:TextBox ID="txtGroupName" runat="server" />
            发言人：<asp:TextBox ID="txtSender" runat="server" />
            内容：<asp:TextBox ID="txtContent" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="grvGroupChat" runat="server" AutoGenerateColumns="false" DataKeyNames="ChatID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="GroupName" HeaderText="圈子" />
                <asp:BoundField DataField="SenderNickName" HeaderText="发言人" />
                <asp:BoundField DataField="Content" HeaderText="内容" />
                <asp:BoundField DataField="SendTime" HeaderText="时间" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <div id="divHandle" runat="server">
            <asp:Button ID="btnDelete" runat="server" Text="屏蔽" OnClick="btnDelete_Click" />
            <asp:Button ID="btnValid" runat="server" Text="恢复" OnClick="btnValid_Click" />
        </div>
    </form>
</body>
</html>
