<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseBulletin_CommentList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="gwComments" runat="server" EmptyDataText="暂无评论" />
    <asp:Button ID="ButtonClose" runat="server" Text="关闭" OnClientClick="window.close(); return false;" />
</asp:Content>
