<%@ Control Language="C#" AutoEventWireup="true" Inherits="Ascx_LogokjbCourseware" %>
<div><%: strName %></div>
