<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogoELStudent" %>
<div class="systemlogoOpen"></div>
