<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Example_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" %>
<%@ Register Src="~/Ascx/PageSet.ascx" TagName="PageSet" TagPrefix="uc1" %>
<%@ Register Assembly="TALRENIX.LMS.Controls" Namespace="TALRENIX.LMS.Controls.Public" TagPrefix="cc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DropDownList ID="ddlNumber" runat="server" />
    <asp:TextBox ID="txtStartWord" runat="server" />
    <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
    <cc1:CustomGridView ID="CustomGridView1" runat="server" />
    <input type="checkbox" id="Checkbox1" runat="server" />
    <uc1:PageSet ID="PageSet1" runat="server" />
    <cc1:CheckBoxsController ID="CheckBoxsController1" runat="server" />
    <asp:Button ID="Button2" runat="server" OnClick="Button2_Click" />
    <asp:Button ID="Button3" runat="server" />
    <asp:Button ID="Button4" runat="server" />
</asp:Content>
