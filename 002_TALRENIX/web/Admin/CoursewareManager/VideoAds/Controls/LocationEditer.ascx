<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_LocationEditer" %>
<asp:RadioButtonList ID="rbl_LocationType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
    <asp:ListItem Value="0" Text="网址" />
    <asp:ListItem Value="1" Text="上传文件" />
</asp:RadioButtonList>
<asp:Label ID="lblURL" runat="server" Text="网址：" />
<div id="divURL" runat="server"><asp:TextBox ID="txtURL" runat="server" /></div>
<div id="divUpload" runat="server" visible="false"><asp:FileUpload ID="FileUpload1" runat="server" /></div>
广告链接 <asp:TextBox ID="txtAdsLink" runat="server" />
