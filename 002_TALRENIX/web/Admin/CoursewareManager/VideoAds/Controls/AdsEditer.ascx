<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_AdsEditer" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/FlyWordEditer.ascx" TagName="FlyWordEditer" TagPrefix="uc1" %>
<%@ Register Src="~/Admin/CoursewareManager/VideoAds/Controls/LocationEditer.ascx" TagName="LocationEditer" TagPrefix="uc1" %>
<table>
    <tr><td>标题</td><td><asp:TextBox ID="txtTitle" runat="server" /></td></tr>
    <tr><td>内容</td><td><uc1:LocationEditer ID="LocationEditer1" runat="server" /><uc1:FlyWordEditer ID="FlyWordEditer1" runat="server" /></td></tr>
    <tr><td>备注</td><td><asp:TextBox ID="txtRemark" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" />
<asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" OnClientClick="history.back();return false;" />
