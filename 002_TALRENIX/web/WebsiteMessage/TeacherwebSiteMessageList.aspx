<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebsiteMessage_TeacherwebSiteMessageList" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<%@ Register Src="~/WebsiteMessage/WebsiteMessageList.ascx" TagName="WebsiteMessageList" TagPrefix="uc1" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:WebsiteMessageList ID="WebsiteMessageList1" runat="server" />
</asp:Content>
