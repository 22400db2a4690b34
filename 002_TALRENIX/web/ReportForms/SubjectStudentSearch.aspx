<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportForms_SubjectStudentSearch" MasterPageFile="~/MasterPages/MasterPageTest.master" Title="学生查询" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
