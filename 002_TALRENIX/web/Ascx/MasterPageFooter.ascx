<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_MasterPageFooter" %>
<% if (!string.IsNullOrEmpty(strServerUrl)) { %>
<iframe src="<%: strServerUrl %>" width="0" height="0" frameborder="0" style="display:none"></iframe>
<% } %>
<% if (!string.IsNullOrEmpty(strLogUrl)) { %>
<img src="<%: strLogUrl %>" width="0" height="0" alt="" style="display:none" />
<% } %>
