<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_adsSmallLocation" %>
<div id="DivAd" runat="server">
    <div id="div1" runat="server"><asp:HyperLink ID="hlExam" runat="server" Target="_blank"><asp:Image ID="Image1" runat="server" AlternateText="考试辅导" /></asp:HyperLink></div>
    <div id="div2" runat="server"><asp:Image ID="Image2" runat="server" AlternateText="课程辅导" /></div>
    <div id="div3" runat="server"><asp:Image ID="Image5" runat="server" AlternateText="课内辅导" /></div>
    <div id="div4" runat="server"><a href="<%= GetUrl() %>" target="_blank"><asp:Image ID="Image4" runat="server" AlternateText="知识库" /></a></div>
    <div id="div5" runat="server"><asp:Image ID="Image3" runat="server" /></div>
</div>
