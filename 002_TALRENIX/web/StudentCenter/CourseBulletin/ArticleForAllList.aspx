<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_ArticleForAllList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gw_Article" runat="server" />
    <asp:HyperLink ID="HyperLink1" runat="server" />
</asp:Content>
