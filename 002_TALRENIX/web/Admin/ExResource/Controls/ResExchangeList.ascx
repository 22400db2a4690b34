<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResExchangeList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_ResExchangeHistory" runat="server" />
<asp:Label ID="lblRowNum" runat="server" />
<uc1:PageSet ID="PageSet1" runat="server" />
