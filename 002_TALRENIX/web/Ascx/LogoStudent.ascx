<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogoStudent" %>
<div class="<%: strLogo %>"></div>
