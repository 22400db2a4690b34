<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogoPublic" %>
<div class="<%: strLogo %>"></div>
