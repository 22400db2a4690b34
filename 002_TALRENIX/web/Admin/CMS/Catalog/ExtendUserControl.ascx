<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_Catalog_ExtendUserControl" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Admin/CMS/Catalog/ConfigControl.ascx" TagName="ConfigControl" TagPrefix="uc1" %>
<cc1:CustomMuliView ID="Views" runat="server">
    <asp:View ID="View_Manager" runat="server">
    </asp:View>
    <asp:View ID="View_Edit" runat="server">
        <table>
            <tr><td>栏目图标</td><td><asp:TextBox ID="txtCatalogIcon" runat="server" /></td></tr>
            <tr><td>是否公开</td><td><asp:RadioButtonList ID="rblsIsPublic" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="1" Text="是" Selected="True" />
                <asp:ListItem Value="0" Text="否" />
            </asp:RadioButtonList></td></tr>
            <tr><td>栏目类型</td><td><asp:DropDownList ID="ddlCatalogTypeID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCatalogTypeID_SelectedIndexChanged" />
                <asp:Label ID="lblDescription1" runat="server" /></td></tr>
            <tr><td>类型配置</td><td><uc1:ConfigControl ID="ConfigControl1" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_Read" runat="server">
        <table>
            <tr><td>栏目图标</td><td><asp:Label ID="lblCatalogIcon" runat="server" /></td></tr>
            <tr><td>是否公开</td><td><asp:Label ID="lblIsPublic" runat="server" /></td></tr>
            <tr><td>栏目类型</td><td><asp:Label ID="lblCatalogTypeID" runat="server" /> <asp:Label ID="lblDescription2" runat="server" /></td></tr>
            <tr><td>类型配置</td><td><asp:Label ID="lblConfig" runat="server" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View_List" runat="server">
    </asp:View>
</cc1:CustomMuliView>
