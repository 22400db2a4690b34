<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogoTeachAndStu" %>
<div class="<%: strLogo %>"></div>
