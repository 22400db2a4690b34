<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_CMS_CreateManager" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="录入信息" %>
<%@ Register Src="~/Admin/CMS/ManagerList.ascx" TagName="ManagerList" TagPrefix="uc1" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="ltLmmc" runat="server" Text="录入信息" />
    <uc1:ManagerList ID="Manager1" runat="server" PostRole="1" />
</asp:Content>
