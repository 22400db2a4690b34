<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_CoursewareManager_VideoAds_Controls_LocationEditer" %>
<asp:TextBox ID="txtURL" runat="server" />
<asp:TextBox ID="txtAdsLink" runat="server" />
<asp:RadioButtonList ID="rbl_LocationType" runat="server">
    <asp:ListItem Value="0">0</asp:ListItem>
</asp:RadioButtonList>
<div id="divURL" runat="server"></div>
<div id="divUpload" runat="server"></div>
<asp:Label ID="lblURL" runat="server" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:RadioButtonList ID="RadioButtonList1" runat="server" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged" AutoPostBack="true" />
