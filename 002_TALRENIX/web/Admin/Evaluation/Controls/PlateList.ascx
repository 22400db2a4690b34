<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_PlateList" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<cc1:CustomGridView ID="gw_Plate" runat="server" OnRowDeleting="gw_Plate_RowDeleting" OnRowCommand="gw_Plate_RowCommand" />
<asp:Label ID="lblRowNum" runat="server" />
<asp:HyperLink ID="hlDistribute" runat="server" />
<asp:LinkButton ID="btnEdit" runat="server" />
<asp:LinkButton ID="btnDelete" runat="server" />
<uc1:PageSet ID="PageSet1" runat="server" />
