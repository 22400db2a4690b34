<%@ Page Language="C#" AutoEventWireup="true" Inherits="StudentCenter_TeachingManage_StudentApplyPreference" MasterPageFile="~/MasterPages/MPageStudentCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    学校：<asp:Label ID="lblUniversity" runat="server" /><br />
    <asp:Label ID="lblPreferenceCredit" runat="server" Visible="false" />
    <asp:LinkButton ID="btnPreferenceCredit" runat="server" Text="申请学分优惠" Visible="false" OnClick="btnPreferenceCredit_Click" />
    <asp:Label ID="lblPreferenceTuition" runat="server" Visible="false" />
    <asp:LinkButton ID="btnPreferenceTuition" runat="server" Text="申请学费优惠" OnClick="btnPreferenceTuition_Click" />
    <asp:GridView ID="GridViewPreference" runat="server" AutoGenerateColumns="false" OnRowDataBound="GridViewPreference_RowDataBound">
        <Columns>
            <asp:BoundField DataField="ApplyDate" HeaderText="申请日期" />
            <asp:BoundField DataField="PreferenceType" HeaderText="优惠方式" />
            <asp:BoundField DataField="PreferenceRule" HeaderText="优惠标准" />
            <asp:BoundField DataField="Status" HeaderText="状态" />
            <asp:BoundField DataField="AuditDate" HeaderText="审核日期" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblStudentInfo" runat="server" />
    <asp:GridView ID="GridViewSelectCourse" runat="server" />
</asp:Content>
