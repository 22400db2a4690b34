<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ResourceManage_Controls_DropDownControl" %>
<asp:DropDownList ID="DropDownList1" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="DropDownList1" ErrorMessage="请选择文件夹" Text="*" />
