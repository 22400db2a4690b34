<%@ Page Language="C#" AutoEventWireup="true" Inherits="Admin_Site_Config_Usercontrol_Default" MasterPageFile="~/Admin/MasterPages/MPageDefault.master" Title="用户控件" %>
<%@ Register Src="~/Admin/Site/Config/Usercontrol/UserControl.ascx" TagName="UserControl" TagPrefix="uc1" %>
<asp:Content ID="PageContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc1:UserControl ID="UserControl1" runat="server" />
</asp:Content>
