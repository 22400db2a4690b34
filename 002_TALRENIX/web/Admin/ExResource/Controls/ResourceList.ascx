<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResourceList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_Resource" runat="server" OnRowDeleting="gw_Resource_RowDeleting" OnRowCommand="gw_Resource_RowCommand" />
<asp:Label ID="lblRowNum" runat="server" />
<asp:HyperLink ID="hlUpdate" runat="server" />
<asp:LinkButton ID="btnState" runat="server" />
<asp:LinkButton ID="btnDelete" runat="server" />
<uc1:PageSet ID="PageSet1" runat="server" />
