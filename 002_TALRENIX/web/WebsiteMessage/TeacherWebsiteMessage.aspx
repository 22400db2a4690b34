<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_TeacherWebsiteMessage" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/WebsiteMessage/WebsiteMessage.ascx" TagName="WebsiteMessage" TagPrefix="uc1" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:WebsiteMessage ID="WebsiteMessage1" runat="server" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" PostBackUrl="~/WebsiteMessage/TeacherwebSiteMessageList.aspx" />
</asp:Content>
