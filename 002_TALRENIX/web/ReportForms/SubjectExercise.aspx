<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportForms_SubjectExercise" MasterPageFile="~/MasterPages/MasterPageTest.master" Title="课程作业" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
