<%@ Control Language="C#" AutoEventWireup="true" Inherits="StudentCenter_kjbCourseWare_Control_ResourceCenter" %>
