<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_AdsEditer" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/FlyWordEditer.ascx" TagName="FlyWordEditer" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/LocationEditer.ascx" TagName="LocationEditer" TagPrefix="uc1" %>
<uc1:FlyWordEditer ID="FlyWordEditer1" runat="server" />
<uc1:LocationEditer ID="LocationEditer1" runat="server" />
<asp:TextBox ID="txtTitle" runat="server" />
<asp:TextBox ID="txtRemark" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
<asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
