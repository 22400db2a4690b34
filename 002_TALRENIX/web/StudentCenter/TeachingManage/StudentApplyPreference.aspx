<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyPreference" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblUniversity" runat="server" />
    <asp:Label ID="lblPreferenceCredit" runat="server" />
    <asp:LinkButton ID="btnPreferenceCredit" runat="server" OnClick="btnPreferenceCredit_Click" />
    <asp:Label ID="lblPreferenceTuition" runat="server" />
    <asp:LinkButton ID="btnPreferenceTuition" runat="server" OnClick="btnPreferenceTuition_Click" />
    <asp:GridView ID="GridViewPreference" runat="server" OnRowDataBound="GridViewPreference_RowDataBound" />
    <asp:Label ID="lblStudentInfo" runat="server" />
    <asp:GridView ID="GridViewSelectCourse" runat="server" />
</asp:Content>
