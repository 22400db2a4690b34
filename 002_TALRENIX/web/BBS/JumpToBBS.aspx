<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_BBS_JumpToBBS" MasterPageFile="~/MasterPages/MPageDefault.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
