<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_CourseWare_CourseWareList" %>
<asp:Label ID="tip" runat="server" />
<asp:DataList ID="dlCourseware" runat="server" />
<asp:HyperLink ID="lBtnVirExp" runat="server" />
