<%@ Control Language="C#" AutoEventWireup="true" Inherits="Inquiry_Controls_statresult" %>
<%= InnerHtml %>
