<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyExamGradeCheckDetail" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblUniversity" runat="server" />
    <asp:Label ID="lblRecruitBatchCode" runat="server" />
    <asp:Label ID="LevelName" runat="server" />
    <asp:Label ID="lblSpecialityName" runat="server" />
    <asp:Label ID="lblRealName" runat="server" />
    <asp:Label ID="lblLoginName" runat="server" />
    <asp:Label ID="lblBatchCode" runat="server" />
    <asp:Label ID="lblUpbuildCourseName" runat="server" />
    <asp:Label ID="lblShowExamGrade" runat="server" />
    <asp:TextBox ID="txtApplyReason" runat="server" />
    <asp:Label ID="lblApplyDate" runat="server" />
    <asp:Label ID="lblApplyMan" runat="server" />
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:GridView ID="GridViewApply" runat="server" />
</asp:Content>
