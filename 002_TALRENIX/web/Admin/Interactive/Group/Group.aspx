<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Interactive_Group_Group" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>圈子管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p>
            状态：<asp:DropDownList ID="ddlGroupStatus" runat="server" />
            分类：<asp:DropDownList ID="ddlGrupType" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0" Text="全部" /></asp:DropDownList>
            创建人：<asp:TextBox ID="txtCreator" runat="server" />
            名称：<asp:TextBox ID="txtName" runat="server" />
            描述：<asp:TextBox ID="txtDescription" runat="server" />
            公告：<asp:TextBox ID="txtNotice" runat="server" />
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
        </p>
        <asp:GridView ID="grvGroup" runat="server" AutoGenerateColumns="false" DataKeyNames="GroupID">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:CheckBox ID="chk_select" runat="server" /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="GroupName" HeaderText="名称" />
                <asp:BoundField DataField="GroupTypeName" HeaderText="分类" />
                <asp:BoundField DataField="CreatorName" HeaderText="创建人" />
                <asp:BoundField DataField="CreateTime" HeaderText="创建时间" />
                <asp:BoundField DataField="MemberCount" HeaderText="成员数" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
        <div id="divHandle" runat="server">
            <asp:Button ID="btnDelete" runat="server" Text="删除" OnClick="btnDelete_Click" />
            <asp:Button ID="btnValid" runat="server" Text="恢复" OnClick="btnValid_Click" />
        </div>
    </form>
</body>
</html>
