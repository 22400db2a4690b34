<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_ExResource_Controls_ResourceInfo" %>
<asp:TextBox ID="txtResourceName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" />
<asp:TextBox ID="txtLocation" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" />
<asp:TextBox ID="txtResourceDesc" runat="server" />
<asp:TextBox ID="txtRExPointsScore" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" />
<asp:DropDownList ID="ddlResType" runat="server" />
<asp:DropDownList ID="ddlResFrom" runat="server" />
<asp:DropDownList ID="ddlFormat" runat="server" />
<asp:RadioButtonList ID="RadioButtonList1" runat="server" />
<asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
