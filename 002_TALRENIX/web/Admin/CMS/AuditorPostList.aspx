<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_AuditorPostList" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="审核信息" %>
<%@ Register Src="~/Admin/CMS/ManagerList.ascx" TagName="ManagerList" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="Literal1" runat="server" Text="审核信息" />
    <uc1:ManagerList ID="Manager1" runat="server" PostRole="2" />
</asp:Content>
