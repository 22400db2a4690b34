<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_MicroBlog_Default" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>微博管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            状态：<asp:DropDownList ID="ddlStatus" runat="server" />
            作者：<asp:TextBox ID="txtCreator" runat="server" />
            标题：<asp:TextBox ID="txtTitle" runat="server" />
            内容：<asp:TextBox ID="txtContent" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="grvMicroBlog" runat="server" AutoGenerateColumns="false" DataKeyNames="ID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="CreatorNickName" HeaderText="作者" />
                <asp:BoundField DataField="Title" HeaderText="标题" />
                <asp:BoundField DataField="Content" HeaderText="内容" />
                <asp:BoundField DataField="CreateTime" HeaderText="时间" />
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
