<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Notify" MasterPageFile="~/MasterPages/MPageTeacherCenter.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal ID="LiteralTitle" runat="server" />
    <asp:Button ID="ButtonReturn" runat="server" />
    <asp:Button ID="ButtonClose" runat="server" OnClick="ButtonClose_Click" />
    <asp:Panel ID="PanelMessage1" runat="server" />
    <asp:TextBox ID="TextBoxMessage1Title" runat="server" />
    <asp:TextBox ID="TextBoxMessage1" runat="server" />
    <asp:Panel ID="PanelSms1" runat="server" />
    <asp:TextBox ID="TextBoxSms1" runat="server" />
    <asp:Panel ID="PanelEmail1" runat="server" />
    <asp:TextBox ID="TextBoxEmail1Title" runat="server" />
    <asp:TextBox ID="TextBoxEmail1" runat="server" />
    <asp:Panel ID="PanelMessage2" runat="server" />
    <asp:TextBox ID="TextBoxMessage2Title" runat="server" />
    <asp:TextBox ID="TextBoxMessage2" runat="server" />
    <asp:Panel ID="PanelSms2" runat="server" />
    <asp:TextBox ID="TextBoxSms2" runat="server" />
    <asp:Panel ID="PanelEmail2" runat="server" />
    <asp:TextBox ID="TextBoxEmail2Title" runat="server" />
    <asp:TextBox ID="TextBoxEmail2" runat="server" />
    <asp:CheckBox ID="CheckBoxIsSms1" runat="server" OnCheckedChanged="CheckBoxIsSms1_CheckedChanged" AutoPostBack="true" />
    <asp:CheckBox ID="CheckBoxIsEmail1" runat="server" OnCheckedChanged="CheckBoxIsEmail1_CheckedChanged" AutoPostBack="true" />
    <asp:CheckBox ID="CheckBoxIsMessage1" runat="server" OnCheckedChanged="CheckBoxIsMessage1_CheckedChanged" AutoPostBack="true" />
    <asp:CheckBox ID="CheckBoxIsSms2" runat="server" OnCheckedChanged="CheckBoxIsSms2_CheckedChanged" AutoPostBack="true" />
    <asp:CheckBox ID="CheckBoxIsEmail2" runat="server" OnCheckedChanged="CheckBoxIsEmail2_CheckedChanged" AutoPostBack="true" />
    <asp:CheckBox ID="CheckBoxIsMessage2" runat="server" OnCheckedChanged="CheckBoxIsMessage2_CheckedChanged" AutoPostBack="true" />
    <asp:Button ID="ButtonNotify" runat="server" OnClick="ButtonNotify_Click" />
</asp:Content>
