<%@ Page Language="C#" AutoEventWireup="true" Inherits="DigitalLibrary" MasterPageFile="~/MasterPages/MPageDefault.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3>数字图书馆</h3>
</asp:Content>
