<%@ Page Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_OfflineHw_Notify" MasterPageFile="~/MasterPages/MPageTeacherModalDialog.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h3><asp:Literal ID="LiteralTitle" runat="server" /></h3>
    <fieldset><legend>提醒未下载作业的学生</legend>
        <p><asp:CheckBox ID="CheckBoxIsMessage1" runat="server" Text="站内消息" AutoPostBack="true" OnCheckedChanged="CheckBoxIsMessage1_CheckedChanged" /></p>
        <asp:Panel ID="PanelMessage1" runat="server" Visible="false">
            <p>标题：<asp:TextBox ID="TextBoxMessage1Title" runat="server" Columns="60" /></p>
            <p><asp:TextBox ID="TextBoxMessage1" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
        <p><asp:CheckBox ID="CheckBoxIsSms1" runat="server" Text="短信" AutoPostBack="true" OnCheckedChanged="CheckBoxIsSms1_CheckedChanged" /></p>
        <asp:Panel ID="PanelSms1" runat="server" Visible="false">
            <p><asp:TextBox ID="TextBoxSms1" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
        <p><asp:CheckBox ID="CheckBoxIsEmail1" runat="server" Text="邮件" AutoPostBack="true" OnCheckedChanged="CheckBoxIsEmail1_CheckedChanged" /></p>
        <asp:Panel ID="PanelEmail1" runat="server" Visible="false">
            <p>标题：<asp:TextBox ID="TextBoxEmail1Title" runat="server" Columns="60" /></p>
            <p><asp:TextBox ID="TextBoxEmail1" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
    </fieldset>
    <fieldset><legend>提醒未提交作业的学生</legend>
        <p><asp:CheckBox ID="CheckBoxIsMessage2" runat="server" Text="站内消息" AutoPostBack="true" OnCheckedChanged="CheckBoxIsMessage2_CheckedChanged" /></p>
        <asp:Panel ID="PanelMessage2" runat="server" Visible="false">
            <p>标题：<asp:TextBox ID="TextBoxMessage2Title" runat="server" Columns="60" /></p>
            <p><asp:TextBox ID="TextBoxMessage2" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
        <p><asp:CheckBox ID="CheckBoxIsSms2" runat="server" Text="短信" AutoPostBack="true" OnCheckedChanged="CheckBoxIsSms2_CheckedChanged" /></p>
        <asp:Panel ID="PanelSms2" runat="server" Visible="false">
            <p><asp:TextBox ID="TextBoxSms2" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
        <p><asp:CheckBox ID="CheckBoxIsEmail2" runat="server" Text="邮件" AutoPostBack="true" OnCheckedChanged="CheckBoxIsEmail2_CheckedChanged" /></p>
        <asp:Panel ID="PanelEmail2" runat="server" Visible="false">
            <p>标题：<asp:TextBox ID="TextBoxEmail2Title" runat="server" Columns="60" /></p>
            <p><asp:TextBox ID="TextBoxEmail2" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
        </asp:Panel>
    </fieldset>
    <asp:Button ID="ButtonNotify" runat="server" Text="确定" OnClick="ButtonNotify_Click" />
    <asp:Button ID="ButtonReturn" runat="server" Text="返回" />
    <asp:Button ID="ButtonClose" runat="server" Text="关闭" OnClick="ButtonClose_Click" />
</asp:Content>
