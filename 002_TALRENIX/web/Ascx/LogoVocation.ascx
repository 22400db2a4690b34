<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogoVocation" %>
<div class="<%: strLogo %>"></div>
