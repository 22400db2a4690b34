<%@ Page Language="C#" AutoEventWireup="true" Inherits="Student_ExerciseList" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<%@ Register Src="~/SOLRARIXExercise/Student/StudentExercistList.ascx" TagName="StudentExercistList" TagPrefix="uc1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc1:StudentExercistList ID="StudentExercistList1" runat="server" />
</asp:Content>
