<%@ Control Language="C#" AutoEventWireup="true" Inherits="TeacherCenter_Controls_OnlineJoblist" %>
