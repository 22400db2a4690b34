<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_adsSmallLocation" %>
<div id="DivAd" runat="server"></div>
<div id="div1" runat="server"></div>
<asp:HyperLink ID="hlExam" runat="server" />
<asp:Image ID="Image1" runat="server" />
<div id="div2" runat="server"></div>
<asp:Image ID="Image2" runat="server" />
<div id="div3" runat="server"></div>
<asp:Image ID="Image5" runat="server" />
<div id="div4" runat="server"></div>
<asp:Image ID="Image4" runat="server" />
<div id="div5" runat="server"></div>
<asp:Image ID="Image3" runat="server" />
