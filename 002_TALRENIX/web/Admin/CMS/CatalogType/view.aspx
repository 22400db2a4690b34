<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_CatalogType_View" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="栏目类型" %>
<%@ Register Src="~/Admin/CMS/CatalogType/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><%= Operator %>栏目类型</h3>
    <uc1:UserControl ID="UserControl1" runat="server" />
    <asp:Button ID="btnAdd" runat="server" Text="添加" CommandName="add" OnClick="btn_ClickHandle" />
    <asp:Button ID="btnUpdate" runat="server" Text="保存" CommandName="edit" OnClick="btn_ClickHandle" />
    <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="delete" OnClick="btn_ClickHandle" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" CausesValidation="false" OnClientClick="location.href='default.aspx';return false;" />
</asp:Content>
