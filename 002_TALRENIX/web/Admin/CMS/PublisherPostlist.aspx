<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_PublisherPostlist" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="发布信息" %>
<%@ Register Src="~/Admin/CMS/ManagerList.ascx" TagName="ManagerList" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    发布信息
    <uc1:ManagerList ID="Manager1" runat="server" PostRole="3" />
</asp:Content>
