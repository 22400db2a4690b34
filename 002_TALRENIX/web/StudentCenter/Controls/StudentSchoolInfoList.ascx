<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_StudentSchoolInfoList" %>
<asp:GridView ID="GridViewStudentSchoolInfo" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Label6" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:Label ID="Label3" runat="server" />
<asp:Label ID="Label4" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" />
