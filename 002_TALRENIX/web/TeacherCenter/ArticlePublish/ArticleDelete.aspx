<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_ArticlePublish_ArticleDelete" MasterPageFile="~/MasterPages/MPageTeacherModalDialog.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>确定删除所选的发布对象？</p>
    <asp:Button ID="btnDelete" runat="server" Text="确定" OnClick="btnDelete_Click" />
    <asp:Button ID="btnReturn" runat="server" Text="返回" OnClientClick="window.close();return false;" />
</asp:Content>
