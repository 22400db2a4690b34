<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_PairgeAreal" %>
<%@ Register Src="~/StudentCenter/Controls/jwMessage.ascx" TagName="jwMessage" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/IndexQuery.ascx" TagName="IndexQuery" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentActivity.ascx" TagName="StudentActivity" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/WordStation.ascx" TagName="WordStation" TagPrefix="uc1" %>
<uc1:jwMessage ID="JwMessage1" runat="server" />
<asp:Literal ID="lblBBSRight" runat="server" />
<uc1:IndexQuery ID="IndexQuery2" runat="server" />
<uc1:WordStation ID="WordStation2" runat="server" />
<uc1:StudentActivity ID="StudentActivity3" runat="server" />
