<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_Controls_IndexQuery" %>
<ul><%= QueryList %></ul>
