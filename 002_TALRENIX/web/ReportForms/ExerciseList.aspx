<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportForms_ExerciseList" MasterPageFile="~/MasterPages/MasterPageTest.master" Title="作业列表" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
