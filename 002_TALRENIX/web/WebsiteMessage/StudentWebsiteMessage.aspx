<%@ Page Language="C#" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<%@ Register Src="~/WebsiteMessage/WebsiteMessage.ascx" TagName="WebsiteMessage" TagPrefix="uc1" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:WebsiteMessage ID="WebsiteMessage1" runat="server" />
</asp:Content>
