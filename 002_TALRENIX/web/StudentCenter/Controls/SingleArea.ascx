<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_SingleArea" %>
<%@ Register Src="~/StudentCenter/Controls/MyTopic.ascx" TagName="MyTopic" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/WordStation.ascx" TagName="WordStation" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/IndexQuery.ascx" TagName="IndexQuery" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/OtherItem.ascx" TagName="OtherItem" TagPrefix="uc1" %>
<%@ Register Src="~/StudentCenter/Controls/StudentActivity.ascx" TagName="StudentActivity" TagPrefix="uc1" %>
<uc1:MyTopic ID="MyTopic" runat="server" />
<uc1:IndexQuery ID="IndexQuery1" runat="server" />
<uc1:WordStation ID="WordStation1" runat="server" />
<uc1:OtherItem ID="OtherItem1" runat="server" />
<uc1:StudentActivity ID="StudentActivity1" runat="server" />
