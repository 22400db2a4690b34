<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderPLearning" %>
<div>
    <span><asp:Literal ID="Literal1" runat="server" /></span>
    <asp:HyperLink ID="HyperLink3" runat="server" Target="_blank" Text="课程论坛" />
    <asp:HyperLink ID="hlDigitalLibrary" runat="server" Target="_blank" Text="数字图书馆" />
    <asp:HyperLink ID="HlLecture" runat="server" Target="_blank" Text="讲座" />
</div>
