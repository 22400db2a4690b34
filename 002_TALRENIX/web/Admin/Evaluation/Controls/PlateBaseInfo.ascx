<%@ Control Language="C#" AutoEventWireup="true" Inherits="Admin_Evaluation_Controls_PlateBaseInfo" %>
<asp:TextBox ID="txtPlateName" runat="server" />
<asp:RadioButtonList ID="rblObject" runat="server" />
<asp:RadioButtonList ID="rblStatus" runat="server" />
<asp:RadioButtonList ID="rblRepeat" runat="server" />
<asp:RadioButtonList ID="rblViewResult" runat="server" />
<asp:CheckBox ID="cbOther" runat="server" />
<asp:TextBox ID="txtOtherTitle" runat="server" />
<asp:TextBox ID="txtAllItems" runat="server" />
<asp:Label ID="lblAllItems" runat="server" />
<asp:Button ID="btnSaveBase" runat="server" OnClick="btnSaveBase_Click" />
<asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
