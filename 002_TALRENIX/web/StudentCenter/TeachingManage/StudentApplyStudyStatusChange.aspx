<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyStudyStatusChange" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblStudentInfo" runat="server" />
    <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
    <asp:DropDownList ID="ddlOperateType" runat="server" OnSelectedIndexChanged="ddlOperateType_SelectedIndexChanged" AutoPostBack="true" />
    <asp:DropDownList ID="ddlOperateTarget" runat="server" OnSelectedIndexChanged="ddlOperateTarget_SelectedIndexChanged" AutoPostBack="true" />
    <table><tr id="Tr1" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNewStudyMode" runat="server" />
    <table><tr id="PlanTuition" runat="server"><td></td></tr></table>
    <asp:Label ID="lblNewPlanTuition" runat="server" />
    <asp:Label ID="lblApplyDate" runat="server" />
    <asp:TextBox ID="txtApplyReason" runat="server" />
    <asp:Label ID="QuitSchool" runat="server" />
    <asp:GridView ID="GridViewStatusChange" runat="server" />
    <asp:GridView ID="GridViewSelectCourse" runat="server" OnRowDataBound="GridViewSelectCourse_RowDataBound" />
    <asp:GridView ID="GridViewCourseFeeCount" runat="server" OnRowDataBound="GridViewCourseFeeCount_RowDataBound" />
</asp:Content>
