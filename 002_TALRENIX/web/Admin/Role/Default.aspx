<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Role_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="角色管理" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<%@ Register Src="~/Admin/Controls/RoleTree.ascx" TagName="RoleTree" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:RoleTree ID="RoleTree1" runat="server" RedirectUrlFormat="~/Admin/Role/Default.aspx?roleid={0}" />
    <cc1:CustomGridView ID="gvRoles" runat="server" OnRowDataBound="gvRoles_RowDataBound">
        <Columns>
            <asp:TemplateField HeaderText="序号" />
            <asp:HyperLinkField DataTextField="NodeName" DataNavigateUrlFields="NodeID" DataNavigateUrlFormatString="Default.aspx?roleid={0}" HeaderText="角色" />
            <asp:TemplateField HeaderText="下级角色" />
            <asp:BoundField DataField="NodeCode" HeaderText="代码" />
            <asp:TemplateField HeaderText="状态" />
        </Columns>
    </cc1:CustomGridView>
</asp:Content>
