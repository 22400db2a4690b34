<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_ResExchangeHistory" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="交换资源" %>
<%@ Register Src="~/Admin/ExResource/Controls/ResExchangeList.ascx" TagName="ResExchangeList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Label ID="lblResourceName" runat="server" /> 兑换记录</h3>
    <uc1:ResExchangeList ID="ResExchangeList1" runat="server" />
</asp:Content>
