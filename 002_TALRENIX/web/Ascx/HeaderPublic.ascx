<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderPublic" %>
<div class="<%: strLogo %>"></div>
