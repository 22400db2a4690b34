<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Inquiry_Controls_QueryPublishObject_Rx" %>
<p>问卷：<asp:Label ID="lblQueryInfo" runat="server" /></p>
<p>问卷地址：<asp:TextBox ID="txtUrl" runat="server" Columns="80" ReadOnly="true" /></p>
<p><asp:Button ID="btnAdd" runat="server" Text="发布" OnClick="btnAdd_Click" />
<asp:Button ID="btnRemove" runat="server" Text="取消发布" OnClick="btnRemove_Click" />
<asp:HyperLink ID="btnSetArea" runat="server" Text="设置范围" />
<asp:Button ID="btnReturn" runat="server" Text="返回" OnClick="btnReturn_Click" /></p>
<p><asp:HyperLink ID="lkView" runat="server" Text="统计结果" Target="_blank" />
<asp:HyperLink ID="lkView1" runat="server" Text="导出" Target="_blank" />
<asp:HyperLink ID="lkView2" runat="server" Text="查询答卷" Target="_blank" />
<asp:LinkButton ID="lkbtnRefresh" runat="server" Text="刷新统计" OnClick="lkbtnRefresh_Click" /></p>
