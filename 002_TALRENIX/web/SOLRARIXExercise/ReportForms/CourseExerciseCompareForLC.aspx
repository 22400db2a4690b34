<%@ Page Language="C#" AutoEventWireup="true" Inherits="SOLRARIXExercise_ReportForms_CourseExerciseCompareForLC" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
</asp:Content>
