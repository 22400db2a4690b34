<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Paths_UserControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
        <p>站点：<asp:DropDownList ID="ddlSites1" runat="server" /> 访问：<asp:DropDownList ID="ddlType" runat="server"><asp:ListItem Value="-1" Text="全部" /><asp:ListItem Value="0" Text="要求登录" /><asp:ListItem Value="1" Text="公共" /></asp:DropDownList> 名称：<asp:TextBox ID="txtquery" runat="server" /> <asp:Button ID="btn_Search" runat="server" Text="查询" OnClick="btn_Search_Click" /> <asp:HyperLink ID="hylkAdd" runat="server" Text="添加" /></p>
        <cc1:CustomGridView ID="GridViewList" runat="server" AutoGenerateColumns="false" CustomAllowPaging="false" OnRowDataBound="GridViewList_RowDataBound">
            <Columns>
                <asp:BoundField DataField="PathId" HeaderText="编号" />
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:BoundField DataField="Path" HeaderText="路径" />
                <asp:TemplateField HeaderText="站点"><ItemTemplate><asp:Label ID="lblSite" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="访问"><ItemTemplate><asp:Label ID="lblIsPublic" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="状态"><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:HyperLink ID="hlView" runat="server" Text="查看" NavigateUrl='<%# "view.aspx?op=view&id=" + Eval("PathId") %>' Target="_blank" />
                        <asp:HyperLink ID="hlEdit" runat="server" Text="修改" NavigateUrl='<%# "view.aspx?op=edit&id=" + Eval("PathId") %>' />
                        <asp:HyperLink ID="hlDelete" runat="server" Text="删除" NavigateUrl='<%# "view.aspx?op=delete&id=" + Eval("PathId") %>' />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </cc1:CustomGridView>
        <uc1:PageSet ID="PageSet1" runat="server" />
    </asp:View>
    <asp:View ID="View_Edit" runat="server">
        <table>
            <tr><td>站点</td><td><asp:DropDownList ID="ddlSites" runat="server" /></td></tr>
            <tr><td>名称</td><td><asp:TextBox ID="txtName" runat="server" /></td></tr>
            <tr><td>路径</td><td><asp:TextBox ID="txtPath" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:RadioButtonList ID="rblsStatus" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Text="启用" Selected="True" /><asp:ListItem Value="0" Text="停用" /></asp:RadioButtonList></td></tr>
            <tr><td>访问</td><td><asp:RadioButtonList ID="rblsIsPublic" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Text="要求登录" Selected="True" /><asp:ListItem Value="1" Text="公共" /></asp:RadioButtonList></td></tr>
            <tr><td>说明</td><td><asp:TextBox ID="txtDescription" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <table>
            <tr><td>编号</td><td><asp:Label ID="lblPathId" runat="server" /></td></tr>
            <tr><td>站点</td><td><asp:Label ID="lblSiteID" runat="server" /></td></tr>
            <tr><td>名称</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
            <tr><td>路径</td><td><asp:Label ID="lblPath" runat="server" /></td></tr>
            <tr><td>状态</td><td><asp:Label ID="lblStatus" runat="server" /></td></tr>
            <tr><td>访问</td><td><asp:Label ID="lblIsPublic" runat="server" /></td></tr>
            <tr><td>说明</td><td><asp:Label ID="lblDescription" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_List" runat="server">
        <p>名称：<asp:TextBox ID="txtquery2" runat="server" /> <asp:Button ID="btn_Search2" runat="server" Text="查询" OnClick="btn_Search2_Click" /></p>
        <asp:GridView ID="GridViewList2" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewList2_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Name" HeaderText="名称" />
                <asp:BoundField DataField="Path" HeaderText="路径" />
                <asp:TemplateField HeaderText="访问"><ItemTemplate><asp:Label ID="lblIsPublic" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="状态"><ItemTemplate><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:HyperLinkField Text="控件类型策略" DataNavigateUrlFields="PathId" DataNavigateUrlFormatString="view.aspx?ownerid={0}" />
            </Columns>
        </asp:GridView>
        <uc1:PageSet ID="PageSet2" runat="server" />
    </asp:View>
</cc1:CustomMuliView>
