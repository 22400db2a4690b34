<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_Bulletin" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<%@ Register Src="~/StudentCenter/CourseBulletin/Bulletin.ascx" TagName="Bulletin" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:Bulletin ID="Bulletin1" runat="server" />
</asp:Content>
