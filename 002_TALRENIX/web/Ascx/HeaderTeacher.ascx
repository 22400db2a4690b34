<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_HeaderTeacher" %>
<div>
    <span><%: strUserName %></span>
    <a href="<%: BBSUrl %>" target="_blank">课程论坛</a>
    <a href="<%: OpenBBSUrl %>" target="_blank">开放论坛</a>
</div>
