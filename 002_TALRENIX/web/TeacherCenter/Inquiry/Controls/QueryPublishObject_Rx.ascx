<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_Rx" %>
<asp:Label ID="lblQueryInfo" runat="server" />
<asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
<asp:Button ID="btnRemove" runat="server" OnClick="btnRemove_Click" />
<asp:Button ID="btnReturn" runat="server" OnClick="btnReturn_Click" />
<asp:HyperLink ID="btnSetArea" runat="server" />
<asp:HyperLink ID="lkView" runat="server" />
<asp:HyperLink ID="lkView1" runat="server" />
<asp:HyperLink ID="lkView2" runat="server" />
<asp:LinkButton ID="lkbtnRefresh" runat="server" OnClick="lkbtnRefresh_Click" />
<asp:TextBox ID="txtUrl" runat="server" />
