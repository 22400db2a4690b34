<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_HwList" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
